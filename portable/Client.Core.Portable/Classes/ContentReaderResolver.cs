using System;
using Client.Core.Portable.Interfaces;
using Cirrious.CrossCore;

namespace Client.Core.Portable.Classes
{
	public class ContentReaderResolver : IContentReaderResolver
	{
		public IContentReader Resolve(string uri, string mimeType)
		{
			var scheme = uri.Substring(0, Math.Max(uri.IndexOf(':'), 0)).ToLowerInvariant();
			switch (scheme)
			{
				case "file":
					return new FileContentReader();
				case "azbundle":
					return new BundleContentReader(Mvx.Resolve<IAppEnvironment>().BundlesFolder);
				case "pelteno":
					return new CatalogContentReader(Mvx.Resolve<IAppEnvironment>().ApiUrl);
				default:
					throw new NotSupportedException("No content reader for " + uri);
			}
		}

		internal static string PathOf(string uri)
		{
			var path = uri.Substring(uri.IndexOf(':') + 1);
			var end = path.IndexOfAny(new[] { '?', '#' });
			return Uri.UnescapeDataString(end < 0 ? path : path.Substring(0, end));
		}
	}
}
