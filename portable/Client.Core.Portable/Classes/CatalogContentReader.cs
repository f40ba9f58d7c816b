using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Client.Core.Portable.Helpers;
using Client.Core.Portable.Interfaces;

namespace Client.Core.Portable.Classes
{
	public class CatalogContentReader : IContentReader
	{
		private static readonly HttpClient HttpClient = new HttpClient();
		private readonly string _apiUrl;

		public CatalogContentReader(string apiUrl)
		{
			_apiUrl = apiUrl;
		}

		public async Task<Stream> ReadContent(string uri)
		{
			var path = uri.Substring(uri.IndexOf(':') + 1).TrimStart('/');
			if (!path.StartsWith("catalog/", StringComparison.OrdinalIgnoreCase))
			{
				throw new NotSupportedException("Not a catalog URI: " + uri);
			}
			using (var response = await HttpClient.GetAsync(_apiUrl + "1.0/" + path))
			{
				if (response.StatusCode == HttpStatusCode.NotFound)
				{
					throw new FileNotFoundException("Not in the catalog: " + uri, uri);
				}
				response.EnsureSuccessStatusCode();
				return StreamConverter.ToStream(await response.Content.ReadAsByteArrayAsync());
			}
		}

		public Task<int> ReadContentSize(string uri)
		{
			return Task.FromResult(-1);
		}
	}
}
