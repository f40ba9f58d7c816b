/*
 * Reads local files named by file URIs, either as a whole in-memory stream or as their length.
 */
using System;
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
			return StreamConverter.ToStream(await File.ReadAllBytesAsync(new Uri(uri).LocalPath));
		}

		public Task<int> ReadContentSize(string uri)
		{
			// Reads the length at once, so the returned task is already complete.
			return Task.FromResult((int)new FileInfo(new Uri(uri).LocalPath).Length);
		}
	}
}
