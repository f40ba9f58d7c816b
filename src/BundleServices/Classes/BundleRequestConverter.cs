/*
 * Android class for IBundleRequestConverter; it declares no members of its own.
 */
using Client.BundleServices.Portable.Interfaces;

namespace Client.BundleServices.Android.Classes
{
	public class BundleRequestConverter : IBundleRequestConverter
	{
	}
}
