/*
 * Declares a class implementing IBundleDownloadSessionFactory for the standalone data providers.
 */
using Client.BundleServices.Portable.Interfaces.BundleDownload;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class StandaloneBundleDownloadSessionFactory : IBundleDownloadSessionFactory
	{
	}
}
