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
			var urlsIndex = Array.IndexOf(args, "--urls");
			var app = Start(args[0], urlsIndex >= 0 ? args[urlsIndex + 1] : "http://127.0.0.1:5080");
			Console.WriteLine("Bookshop API server on " + app.Urls.First());
			app.WaitForShutdown();
		}

		public static WebApplication Start(string dataFolder, string url)
		{
			var folder = Path.GetFullPath(dataFolder);
			JsonNode Read(string name) => JsonNode.Parse(File.ReadAllText(Path.Combine(folder, name)));
			var accounts = Read("accounts.json").AsArray();
			var posts = Read("posts.json");
			var catalog = Path.Combine(folder, "catalog") + Path.DirectorySeparatorChar;
			var tokens = new ConcurrentDictionary<string, string>();
			var builder = WebApplication.CreateBuilder();
			builder.Logging.ClearProviders();
			var app = builder.Build();
			app.Urls.Add(url);
			IResult Error(int status, string message) => Results.Json(new { error = message }, statusCode: status);
			IResult Checked(string token, Func<IResult> result) => tokens.ContainsKey(token ?? "") ? result() : Error(401, "Invalid token.");

			app.MapPost("/1.0/login.json", async (HttpRequest request) =>
			{
				var form = await request.ReadFormAsync();
				if (!accounts.Any(a => (string)a["login"] == form["login"] && (string)a["password"] == form["password"]))
				{
					return Error(401, "Wrong login or password.");
				}
				var token = Guid.NewGuid().ToString();
				tokens[token] = form["login"];
				return Results.Json(new { token });
			});
			app.MapGet("/1.0/admin/sso_login.json", (HttpContext context, string token) => Checked(token, () =>
			{
				context.Response.Headers.Append("Set-Cookie", "site_session=" + Guid.NewGuid().ToString("N") + "; domain=" + context.Request.Host.Host + "; path=/; expires=" + DateTime.UtcNow.AddDays(30).ToString("R"));
				return Results.Ok();
			}));
			app.MapGet("/1.0/posts.json", (string token, string document) => Checked(token, () => Results.Text(posts[document]?.ToJsonString() ?? "[]", "application/json")));
			app.MapGet("/1.0/catalog/{**path}", (string path) =>
			{
				var file = Path.GetFullPath(Path.Combine(catalog, path));
				new FileExtensionContentTypeProvider().TryGetContentType(file, out var type);
				return file.StartsWith(catalog) && File.Exists(file) ? Results.File(file, type) : Results.NotFound();
			});
			app.MapPost("/1.0/bundles/bind.json", () => Error(403, "The licence for this bundle cannot be granted to this device."));
			app.StartAsync().GetAwaiter().GetResult();
			return app;
		}
	}
}
