/*
 * Declares IBundleManager, an interface with no members, which IStandaloneBundleManager extends.
 */
namespace Client.BundleServices.Portable.Interfaces
{
	public interface IBundleManager
	{
	}
}
