/*
 * The REST API contract: exchanging a token for a site cookie, fetching a document's posts, and
 * binding a bundle to a device. Every call is authorized by token.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Client.Core.Portable.Models;

namespace Client.DataProviders.Portable.Interfaces
{
	public interface IV10RestApi
	{
		Task<Cookie> GetSiteCookie(string token);

		Task<IList<Post>> GetPosts(string token, string document);

		Task BindBundle(string token, string bundle, string deviceId);
	}
}
