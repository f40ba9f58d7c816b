/*
 * Exchanges the signed-in user's token for a site cookie through the REST API. It stores the
 * cookie in the shared app state, where subclasses read it back through GetSiteCookie. The API
 * client is resolved from the container on every call rather than injected.
 */
using System.Net;
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.DataProviders.Portable.Interfaces;
using Cirrious.CrossCore;

namespace Client.DataProviders.Portable.Classes
{
	public class SiteAuthorizationProvider : ISiteAuthorizationProvider
	{
		private readonly IUserCredentialsProvider _userCredentialsProvider;
		private readonly IAppState _appState;

		public SiteAuthorizationProvider(IUserCredentialsProvider userCredentialsProvider, IAppState appState)
		{
			_userCredentialsProvider = userCredentialsProvider;
			_appState = appState;
		}

		public virtual async Task AuthorizeOnSite()
		{
			// Reads the token from the credentials provider, so it must run after the token is
			// saved, as StandaloneLoginService does.
			_appState.SiteCookie = await Mvx.Resolve<IV10RestApi>().GetSiteCookie(_userCredentialsProvider.Token);
		}

		protected Cookie GetSiteCookie()
		{
			return _appState.SiteCookie;
		}
	}
}
