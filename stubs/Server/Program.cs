// Replacement of the bookshop API server: accounts, tokens, site cookie, posts and catalog from a data folder.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Server
{
	public class Program
	{
		public static void Main(string[] args)
		{
			var urls = Array.IndexOf(args, "--urls");
			var app = Start(args[0], urls >= 0 ? args[urls + 1] : "http://127.0.0.1:5080");
			Console.WriteLine("Bookshop API server on " + string.Join(", ", app.Urls));
			app.WaitForShutdown();
		}

		public static WebApplication Start(string dataFolder, string url)
		{
			var folder = Path.GetFullPath(dataFolder);
			var accounts = JsonNode.Parse(File.ReadAllText(Path.Combine(folder, "accounts.json"))).AsArray();
			var posts = JsonNode.Parse(File.ReadAllText(Path.Combine(folder, "posts.json"))).AsObject();
			var catalog = Path.Combine(folder, "catalog") + Path.DirectorySeparatorChar;
			var tokens = new ConcurrentDictionary<string, string>();

			var builder = WebApplication.CreateBuilder();
			builder.Logging.SetMinimumLevel(LogLevel.Warning);
			var app = builder.Build();
			app.Urls.Add(url);

			IResult Error(int status, string message) => Results.Json(new { error = message }, statusCode: status);
			bool Valid(string token) => token != null && tokens.ContainsKey(token);

			app.MapPost("/1.0/login.json", async (HttpRequest request) =>
			{
				var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
				string login = form?["login"], password = form?["password"];
				if (string.IsNullOrEmpty(login) || !accounts.Any(a => (string)a["login"] == login && (string)a["password"] == password))
				{
					return Error(401, "Wrong login or password.");
				}
				var token = Guid.NewGuid().ToString();
				tokens[token] = login;
				return Results.Json(new { token });
			});

			app.MapGet("/1.0/admin/sso_login.json", (HttpContext context, string token) =>
			{
				if (!Valid(token))
				{
					return Error(401, "Invalid token.");
				}
				context.Response.Headers.Append("Set-Cookie", "site_session=" + Guid.NewGuid().ToString("N") + "; domain=" + context.Request.Host.Host
					+ "; path=/; expires=" + DateTime.UtcNow.AddDays(30).ToString("R"));
				return Results.Json(new { ok = true });
			});

			app.MapGet("/1.0/posts.json", (string token, string document) =>
			{
				if (!Valid(token))
				{
					return Error(401, "Invalid token.");
				}
				var list = document != null ? posts[document] : null;
				return Results.Text(list?.ToJsonString() ?? "[]", "application/json");
			});

			app.MapGet("/1.0/catalog/{**path}", (string path) =>
			{
				var file = Path.GetFullPath(Path.Combine(catalog, path ?? ""));
				if (!file.StartsWith(catalog) || !File.Exists(file))
				{
					return Results.NotFound();
				}
				if (!new FileExtensionContentTypeProvider().TryGetContentType(file, out var type))
				{
					type = "application/octet-stream";
				}
				return Results.File(file, type);
			});

			app.MapPost("/1.0/bundles/bind.json", () => Error(403, "The licence for this bundle cannot be granted to this device."));

			app.StartAsync().GetAwaiter().GetResult();
			return app;
		}
	}
}
