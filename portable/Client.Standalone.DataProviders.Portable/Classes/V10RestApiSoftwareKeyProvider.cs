using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.DataProviders.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class V10RestApiSoftwareKeyProvider : IV10RestApiSoftwareKeyProvider
	{
		private readonly IV10RestApi _v10RestApi;
		private readonly IUserCredentialsProvider _userCredentialsProvider;

		public V10RestApiSoftwareKeyProvider(IV10RestApi v10RestApi, IUserCredentialsProvider userCredentialsProvider)
		{
			_v10RestApi = v10RestApi;
			_userCredentialsProvider = userCredentialsProvider;
		}

		public Task RequestLicence(string bundle, string deviceId)
		{
			return _v10RestApi.BindBundle(_userCredentialsProvider.Token, bundle, deviceId);
		}
	}
}
