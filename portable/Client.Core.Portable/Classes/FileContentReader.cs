using System.IO;
using System.Threading.Tasks;
using Client.Core.Portable.Helpers;
using Client.Core.Portable.Interfaces;

namespace Client.Core.Portable.Classes
{
	public class FileContentReader : IContentReader
	{
		public async Task<Stream> ReadContent(string uri)
		{
			return StreamConverter.ToStream(await File.ReadAllBytesAsync(PathOf(uri)));
		}

		public Task<int> ReadContentSize(string uri)
		{
			return Task.FromResult((int)new FileInfo(PathOf(uri)).Length);
		}

		private static string PathOf(string uri)
		{
			var path = ContentReaderResolver.PathOf(uri);
			return path.StartsWith("//") ? path.Substring(path.IndexOf('/', 2)) : path;
		}
	}
}
