namespace Client.BundleServices.Android.Classes
{
	public class BundleRequestConverter : Portable.Interfaces.IBundleRequestConverter
	{
	}
}
