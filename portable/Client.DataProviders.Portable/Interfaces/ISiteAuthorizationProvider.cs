/*
 * Obtains site authorization for the current user asynchronously.
 */
using System.Threading.Tasks;

namespace Client.DataProviders.Portable.Interfaces
{
	public interface ISiteAuthorizationProvider
	{
		Task AuthorizeOnSite();
	}
}
