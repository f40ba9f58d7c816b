/*
 * Lists the bundles as the names of the archives found in the bundles folder, on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.DataProviders.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class StandaloneCollectionProvider : ICollectionProvider
	{
		private readonly IAppEnvironment _appEnvironment;

		public StandaloneCollectionProvider(IAppEnvironment appEnvironment)
		{
			_appEnvironment = appEnvironment;
		}

		public Task<IList<string>> GetBundles()
		{
			// Extensions are dropped and the names are sorted by ordinal order, so Zeta comes
			// before alpha.
			return Task.Run<IList<string>>(() => Directory.GetFiles(_appEnvironment.BundlesFolder, "*.pelteno")
				.Select(Path.GetFileNameWithoutExtension).Order(StringComparer.Ordinal).ToList());
		}
	}
}
