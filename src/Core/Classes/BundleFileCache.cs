namespace Client.Core.Android.Classes
{
	public class BundleFileCache : Portable.Interfaces.Cache.IBundleFileCache
	{
	}
}
