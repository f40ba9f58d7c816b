/*
 * Lists the names of the available bundles asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Client.DataProviders.Portable.Interfaces
{
	public interface ICollectionProvider
	{
		Task<IList<string>> GetBundles();
	}
}
