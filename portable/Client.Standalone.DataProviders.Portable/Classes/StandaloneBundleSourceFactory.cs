namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class StandaloneBundleSourceFactory : Client.BundleServices.Portable.Interfaces.IBundleSourceFactory
	{
	}
}
