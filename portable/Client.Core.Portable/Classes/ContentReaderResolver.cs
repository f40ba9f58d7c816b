/*
 * Picks a content reader by URI scheme and builds a new one on every call. The folder or URL it
 * needs comes from the app environment in the container.
 */
using System;
using Client.Core.Portable.Interfaces;
using Cirrious.CrossCore;

namespace Client.Core.Portable.Classes
{
	public class ContentReaderResolver : IContentReaderResolver
	{
		public IContentReader Resolve(string uri, string mimeType)
		{
			var environment = Mvx.Resolve<IAppEnvironment>();
			// The scheme is the text before the first colon, compared without regard to case.
			// mimeType is not used.
			switch (uri.Split(':')[0].ToLowerInvariant())
			{
				case "file": return new FileContentReader();
				case "azbundle": return new BundleContentReader(environment.BundlesFolder);
				case "pelteno": return new CatalogContentReader(environment.ApiUrl);
				default: throw new NotSupportedException(uri);
			}
		}
	}
}
