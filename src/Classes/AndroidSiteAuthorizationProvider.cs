/*
 * Extends the portable site authorization for Android. After the base authorizes, the resulting
 * site cookie is copied into Android's WebKit cookie store for the API's SSO login address, so web
 * views share the session. When no cookie is produced, the WebKit cookie store is left unchanged.
 */
using System;
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid;
using Client.DataProviders.Portable.Classes;

namespace Client.UI.Android.Classes
{
	public class AndroidSiteAuthorizationProvider : SiteAuthorizationProvider
	{
		public AndroidSiteAuthorizationProvider(IUserCredentialsProvider userCredentialsProvider, IAppState appState) : base(userCredentialsProvider, appState)
		{
		}

		public override async Task AuthorizeOnSite()
		{
			await base.AuthorizeOnSite();
		    var cookie = GetSiteCookie();
			if (cookie != null)
			{
			    var ctx = Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;
                // CreateInstance sets up the sync manager that StartSync uses below.
                global::Android.Webkit.CookieSyncManager.CreateInstance(ctx);
                var cookieManager = global::Android.Webkit.CookieManager.Instance;
                cookieManager.SetAcceptCookie(true);
                // Every existing WebKit cookie is removed first, so only this site cookie remains
                // afterwards.
                cookieManager.RemoveAllCookie();

				// Builds a Set-Cookie-style string from the cookie's name, value, domain, path and
				// expiry.
				var cookieString = cookie.Name
									+ "=" + cookie.Value
									+ ";domain=" + cookie.Domain
									+ ";path=" + cookie.Path
									+ ";expires=" + cookie.Expires
									+ ";";

				// The cookie is stored against the API base URL plus the SSO login path.
				cookieManager.SetCookie(Mvx.Resolve<IAppEnvironment>().ApiUrl + "1.0/admin/sso_login.json",
					cookieString);
				global::Android.Webkit.CookieSyncManager.Instance.StartSync();
			}
		}
	}
}
