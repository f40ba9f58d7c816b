/*
 * Fetches the list of posts attached to a named document.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Client.Core.Portable.Models;

namespace Client.DataProviders.Portable.Interfaces
{
	public interface ISocialProvider
	{
		Task<IList<Post>> GetPosts(string document);
	}
}
