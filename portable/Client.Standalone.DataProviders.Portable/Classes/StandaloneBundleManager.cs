/*
 * Imports bundle archives by copying them into the bundles folder under their file name, and
 * deletes them by that name. Both operations run on a worker thread.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.Standalone.DataProviders.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class StandaloneBundleManager : IStandaloneBundleManager
	{
		private readonly IAppEnvironment _appEnvironment;

		public StandaloneBundleManager(IAppEnvironment appEnvironment)
		{
			_appEnvironment = appEnvironment;
		}

		public Task<string> Import(string filePath)
		{
			return Task.Run(() =>
			{
				var name = Path.GetFileNameWithoutExtension(filePath);
				// Overwrites any existing bundle with the same name.
				File.Copy(filePath, BundlePath(name), true);
				return "azbundle:///" + Uri.EscapeDataString(name) + "/index.html";
			});
		}

		public Task Delete(string bundle)
		{
			return Task.Run(() => File.Delete(BundlePath(bundle)));
		}

		private string BundlePath(string bundle)
		{
			return Path.Combine(_appEnvironment.BundlesFolder, bundle + ".pelteno");
		}
	}
}
