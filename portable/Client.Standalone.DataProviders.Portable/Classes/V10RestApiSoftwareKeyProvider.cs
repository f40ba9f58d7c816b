/*
 * Requests a licence by binding the bundle to the device through the REST API. The current user's
 * token is resolved from the container at call time.
 */
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.DataProviders.Portable.Interfaces;
using Cirrious.CrossCore;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class V10RestApiSoftwareKeyProvider : IV10RestApiSoftwareKeyProvider
	{
		public Task RequestLicence(string bundle, string deviceId)
		{
			return Mvx.Resolve<IV10RestApi>().BindBundle(Mvx.Resolve<IUserCredentialsProvider>().Token,
				bundle, deviceId);
		}
	}
}
