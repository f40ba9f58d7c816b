using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Client.Core.Portable.Helpers;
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
				var data = new MemoryStream();
				using (var source = entry.Open())
				{
					source.CopyTo(data);
				}
				return StreamConverter.ToStream(data.ToArray());
			}));
		}

		public Task<int> ReadContentSize(string uri)
		{
			return Task.Run(() => WithEntry(uri, entry => (int)entry.Length));
		}

		private T WithEntry<T>(string uri, Func<ZipArchiveEntry, T> action)
		{
			var path = ContentReaderResolver.PathOf(uri).TrimStart('/');
			var slash = path.IndexOf('/');
			var bundle = slash < 0 ? path : path.Substring(0, slash);
			var entryName = slash < 0 ? string.Empty : path.Substring(slash + 1);
			using (var archive = ZipFile.OpenRead(Path.Combine(_bundlesFolder, bundle + ".pelteno")))
			{
				var entry = archive.GetEntry(entryName);
				if (entry == null)
				{
					throw new FileNotFoundException("No " + entryName + " in bundle " + bundle, uri);
				}
				return action(entry);
			}
		}
	}
}
