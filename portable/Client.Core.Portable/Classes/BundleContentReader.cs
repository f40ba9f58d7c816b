/*
 * Reads entries out of bundle zip archives in the bundles folder. The first path segment of the
 * URI names the archive and the rest names the entry. Every call opens the archive afresh on a
 * worker thread and closes it before returning.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;

namespace Client.Core.Portable.Classes
{
	public class BundleContentReader : IContentReader
	{
		private readonly string _bundlesFolder;

		public BundleContentReader(string bundlesFolder)
		{
			_bundlesFolder = bundlesFolder;
		}

		public Task<Stream> ReadContent(string uri)
		{
			return Task.Run(() => WithEntry(uri, entry =>
			{
				using (var source = entry.Open())
				{
					var data = new MemoryStream();
					source.CopyTo(data);
					// Rewinds the copy so callers read it from the start.
					data.Position = 0;
					return (Stream)data;
				}
			}));
		}

		public Task<int> ReadContentSize(string uri)
		{
			return Task.Run(() => WithEntry(uri, entry => (int)entry.Length));
		}

		private T WithEntry<T>(string uri, Func<ZipArchiveEntry, T> action)
		{
			var path = new Uri(uri).LocalPath.Split('/', 3);
			using (var archive = ZipFile.OpenRead(Path.Combine(_bundlesFolder, path[1] + ".pelteno")))
			{
				var entry = archive.GetEntry(path.Length > 2 ? path[2] : "");
				if (entry == null)
				{
					throw new FileNotFoundException(uri);
				}
				return action(entry);
			}
		}
	}
}
