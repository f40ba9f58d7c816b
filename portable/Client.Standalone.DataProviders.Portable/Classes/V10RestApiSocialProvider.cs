/*
 * Fetches a document's posts through the REST API. The API client and the current user's token are
 * both resolved from the container at call time.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.Core.Portable.Models;
using Client.DataProviders.Portable.Interfaces;
using Cirrious.CrossCore;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class V10RestApiSocialProvider : ISocialProvider
	{
		public Task<IList<Post>> GetPosts(string document)
		{
			return Mvx.Resolve<IV10RestApi>().GetPosts(Mvx.Resolve<IUserCredentialsProvider>().Token, document);
		}
	}
}
