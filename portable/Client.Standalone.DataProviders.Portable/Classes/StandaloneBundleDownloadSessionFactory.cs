namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class StandaloneBundleDownloadSessionFactory : Client.BundleServices.Portable.Interfaces.BundleDownload.IBundleDownloadSessionFactory
	{
	}
}
