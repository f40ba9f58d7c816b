using System.Collections.Generic;
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.Core.Portable.Models;
using Client.DataProviders.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class V10RestApiSocialProvider : ISocialProvider
	{
		private readonly IV10RestApi _v10RestApi;
		private readonly IUserCredentialsProvider _userCredentialsProvider;

		public V10RestApiSocialProvider(IV10RestApi v10RestApi, IUserCredentialsProvider userCredentialsProvider)
		{
			_v10RestApi = v10RestApi;
			_userCredentialsProvider = userCredentialsProvider;
		}

		public Task<IList<Post>> GetPosts(string document)
		{
			return _v10RestApi.GetPosts(_userCredentialsProvider.Token, document);
		}
	}
}
