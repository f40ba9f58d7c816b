/*
 * Requests a licence for a bundle on a given device.
 */
using System.Threading.Tasks;

namespace Client.DataProviders.Portable.Interfaces
{
	public interface IV10RestApiSoftwareKeyProvider
	{
		Task RequestLicence(string bundle, string deviceId);
	}
}
