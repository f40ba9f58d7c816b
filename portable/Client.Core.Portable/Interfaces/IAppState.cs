/*
 * Shared app state, which holds the site cookie obtained at sign-in.
 */
using System.Net;

namespace Client.Core.Portable.Interfaces
{
	public interface IAppState
	{
		Cookie SiteCookie { get; set; }
	}
}
