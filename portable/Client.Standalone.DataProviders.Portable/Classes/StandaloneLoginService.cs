/*
 * Signs in by fetching a token, saving it with the login, and then authorizing on the site.
 * Signing out only clears the stored credentials.
 */
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.DataProviders.Portable.Interfaces;
using Cirrious.CrossCore;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class StandaloneLoginService : ILoginService
	{
		public async Task Login(string login, string password)
		{
			// The token is saved before AuthorizeOnSite because that method reads it back from the
			// credentials provider. If Login throws, nothing is saved.
			Mvx.Resolve<IUserCredentialsManager>().Save(login,
				await Mvx.Resolve<IAuthorizationProvider>().Login(login, password));
			await Mvx.Resolve<ISiteAuthorizationProvider>().AuthorizeOnSite();
		}

		public void Logout()
		{
			Mvx.Resolve<IUserCredentialsManager>().Clear();
		}
	}
}
