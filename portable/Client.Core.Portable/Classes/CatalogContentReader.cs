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

		public async Task<Stream> ReadContent(string uri) => StreamConverter.ToStream(await HttpClient.GetByteArrayAsync(_apiUrl + "1.0/" + uri.Substring(uri.IndexOf(':') + 1).TrimStart('/')));

		public Task<int> ReadContentSize(string uri) => Task.FromResult(-1);
	}
}
