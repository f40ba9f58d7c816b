/*
 * A bundle manager that imports an archive file, returning its start URI, and deletes bundles by
 * name.
 */
using System.Threading.Tasks;
using Client.BundleServices.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Interfaces
{
	public interface IStandaloneBundleManager : IBundleManager
	{
		Task<string> Import(string filePath);

		Task Delete(string bundle);
	}
}
