/*
 * A client for the versioned REST API. It sends GETs, or form POSTs, relative to the configured
 * base URL through one HttpClient per instance. Send turns any status that is not a success into
 * an exception, carrying either the server's JSON error text or the reason phrase. So every public
 * call either returns parsed data or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.Core.Portable.Models;
using Client.DataProviders.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class V10RestApi : IV10RestApi, IAuthorizationProvider
	{
		private readonly HttpClient _httpClient;

		public V10RestApi(IAppEnvironment appEnvironment)
		{
			// StandaloneAppEnvironment ends ApiUrl with a slash, so relative paths append to it
			// instead of replacing its last segment.
			_httpClient = new HttpClient { BaseAddress = new Uri(appEnvironment.ApiUrl) };
		}

		public async Task<string> Login(string login, string password)
		{
			var response = await Send("1.0/login.json", "login", login, "password", password);
			// Expects a JSON body with a string token property; if that property is missing,
			// GetProperty throws.
			return (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("token").GetString();
		}

		public async Task<Cookie> GetSiteCookie(string token)
		{
			var response = await Send("1.0/admin/sso_login.json?token=" + Uri.EscapeDataString(token));
			var cookies = new CookieContainer();
			// Only the first Set-Cookie header is parsed, with the base address as its origin. A
			// response without that header throws.
			cookies.SetCookies(_httpClient.BaseAddress, response.Headers.GetValues("Set-Cookie").First());
			return cookies.GetCookies(_httpClient.BaseAddress)[0];
		}

		public async Task<IList<Post>> GetPosts(string token, string document)
		{
			var response = await Send("1.0/posts.json?token=" + Uri.EscapeDataString(token)
				+ "&document=" + Uri.EscapeDataString(document));
			return await response.Content.ReadFromJsonAsync<List<Post>>();
		}

		public Task BindBundle(string token, string bundle, string deviceId)
		{
			return Send("1.0/bundles/bind.json", "token", token, "bundle", bundle, "device", deviceId);
		}

		private async Task<HttpResponseMessage> Send(string path, params string[] form)
		{
			// With no form arguments a GET is sent. Otherwise the arguments are read as name and
			// value pairs, so login, a, password, b is posted as login=a&password=b. A repeated
			// name throws in ToDictionary.
			var response = await (form.Length == 0
				? _httpClient.GetAsync(path)
				: _httpClient.PostAsync(path, new FormUrlEncodedContent(
					Enumerable.Range(0, form.Length / 2).ToDictionary(i => form[2 * i], i => form[2 * i + 1]))));
			if (!response.IsSuccessStatusCode)
			{
				var text = await response.Content.ReadAsStringAsync();
				// A body starting with { must hold a string error property. Any other body falls
				// back to the reason phrase.
				throw new Exception(text.StartsWith("{")
					? JsonDocument.Parse(text).RootElement.GetProperty("error").GetString()
					: response.ReasonPhrase);
			}
			return response;
		}
	}
}
