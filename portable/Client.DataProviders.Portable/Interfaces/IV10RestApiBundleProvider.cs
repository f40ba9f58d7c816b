/*
 * Declares IV10RestApiBundleProvider, an interface that has no members.
 */
namespace Client.DataProviders.Portable.Interfaces
{
	public interface IV10RestApiBundleProvider
	{
	}
}
