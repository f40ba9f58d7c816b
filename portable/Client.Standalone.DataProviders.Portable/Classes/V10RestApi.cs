using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.Core.Portable.Models;
using Client.DataProviders.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class V10RestApi : IV10RestApi, IAuthorizationProvider
	{
		private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
		private readonly HttpClient _httpClient;

		public V10RestApi(IAppEnvironment appEnvironment)
		{
			_httpClient = new HttpClient { BaseAddress = new Uri(appEnvironment.ApiUrl) };
		}

		public async Task<string> Login(string login, string password)
		{
			using (var response = await Send("1.0/login.json", "login", login, "password", password))
			{
				return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement.GetProperty("token").GetString();
			}
		}

		public async Task<Cookie> GetSiteCookie(string token)
		{
			using (var response = await Send("1.0/admin/sso_login.json?token=" + Uri.EscapeDataString(token)))
			{
				IEnumerable<string> headers;
				return response.Headers.TryGetValues("Set-Cookie", out headers) ? ParseCookie(headers.First()) : null;
			}
		}

		public async Task<IList<Post>> GetPosts(string token, string document)
		{
			var path = "1.0/posts.json?token=" + Uri.EscapeDataString(token ?? string.Empty) + "&document=" + Uri.EscapeDataString(document);
			using (var response = await Send(path))
			{
				return JsonSerializer.Deserialize<List<Post>>(await response.Content.ReadAsStringAsync(), JsonOptions);
			}
		}

		public async Task BindBundle(string token, string bundle, string deviceId)
		{
			using (await Send("1.0/bundles/bind.json", "token", token, "bundle", bundle, "device", deviceId))
			{
			}
		}

		private async Task<HttpResponseMessage> Send(string path, params string[] form)
		{
			var request = new HttpRequestMessage(form.Length == 0 ? HttpMethod.Get : HttpMethod.Post, path);
			if (form.Length > 0)
			{
				var fields = new List<KeyValuePair<string, string>>();
				for (var i = 0; i < form.Length; i += 2)
				{
					fields.Add(new KeyValuePair<string, string>(form[i], form[i + 1] ?? string.Empty));
				}
				request.Content = new FormUrlEncodedContent(fields);
			}
			var response = await _httpClient.SendAsync(request);
			if (response.IsSuccessStatusCode)
			{
				return response;
			}
			var message = response.ReasonPhrase;
			try
			{
				message = JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement.GetProperty("error").GetString();
			}
			catch (Exception)
			{
			}
			response.Dispose();
			throw new Exception(message);
		}

		private static Cookie ParseCookie(string header)
		{
			var parts = header.Split(';').Select(part => part.Split(new[] { '=' }, 2)).Where(pair => pair.Length == 2).ToList();
			var cookie = new Cookie(parts[0][0].Trim(), parts[0][1].Trim());
			foreach (var pair in parts.Skip(1))
			{
				var name = pair[0].Trim().ToLowerInvariant();
				var value = pair[1].Trim();
				if (name == "domain")
				{
					cookie.Domain = value;
				}
				else if (name == "path")
				{
					cookie.Path = value;
				}
				else if (name == "expires")
				{
					cookie.Expires = DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
				}
			}
			return cookie;
		}
	}
}
