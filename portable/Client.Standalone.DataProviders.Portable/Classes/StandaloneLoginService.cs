using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.DataProviders.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class StandaloneLoginService : ILoginService
	{
		private readonly IAuthorizationProvider _authorizationProvider;
		private readonly IUserCredentialsManager _userCredentialsManager;
		private readonly ISiteAuthorizationProvider _siteAuthorizationProvider;

		public StandaloneLoginService(IAuthorizationProvider authorizationProvider, IUserCredentialsManager userCredentialsManager, ISiteAuthorizationProvider siteAuthorizationProvider)
		{
			_authorizationProvider = authorizationProvider;
			_userCredentialsManager = userCredentialsManager;
			_siteAuthorizationProvider = siteAuthorizationProvider;
		}

		public async Task Login(string login, string password)
		{
			var token = await _authorizationProvider.Login(login, password);
			_userCredentialsManager.Save(login, token);
			await _siteAuthorizationProvider.AuthorizeOnSite();
		}

		public void Logout()
		{
			_userCredentialsManager.Clear();
		}
	}
}
