/*
 * Declares IBundleRequestConverter, an interface that has no members.
 */
namespace Client.BundleServices.Portable.Interfaces
{
	public interface IBundleRequestConverter
	{
	}
}
