/*
 * Fetches catalog content over HTTP by mapping a URI's path under the API's 1.0 route.
 */
using System.IO;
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
			var url = _apiUrl + "1.0/" + uri.Substring(uri.IndexOf(':') + 1).TrimStart('/');
			return StreamConverter.ToStream(await HttpClient.GetByteArrayAsync(url));
		}

		public Task<int> ReadContentSize(string uri)
		{
			// Always returns -1, because no size is fetched.
			return Task.FromResult(-1);
		}
	}
}
