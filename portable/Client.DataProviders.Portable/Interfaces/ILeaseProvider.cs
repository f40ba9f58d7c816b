/*
 * Declares ILeaseProvider, an interface that has no members.
 */
namespace Client.DataProviders.Portable.Interfaces
{
	public interface ILeaseProvider
	{
	}
}
