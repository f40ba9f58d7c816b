namespace Client.BundleServices.Portable.Classes
{
	public class LocalBundleSourceTypeResolver : Interfaces.ILocalBundleSourceTypeResolver
	{
	}
}
