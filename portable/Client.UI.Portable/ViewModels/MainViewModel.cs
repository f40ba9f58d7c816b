/*
 * Root view model of the main activity. Start opens the collection page when the user is signed in
 * and the login page otherwise. Logout and OpenFile also navigate through the shared INavigator,
 * whose current tab supplies History.
 */
using System.Threading.Tasks;
using Client.Core.Portable.Interfaces;
using Client.DataProviders.Portable.Interfaces;
using Client.UI.Portable.Classes;
using Client.UI.Portable.Interfaces;
using Cirrious.MvvmCross.ViewModels;

namespace Client.UI.Portable.ViewModels
{
	public class MainViewModel : MvxViewModel
	{
		public const string LoginUri = "pelteno:/login";
		public const string CollectionUri = "pelteno:/collection";

		private readonly INavigator _navigator;
		private readonly IUserCredentialsProvider _credentials;
		private readonly ILoginService _loginService;

		public MainViewModel(INavigator navigator, IUserCredentialsProvider credentials, ILoginService loginService)
		{
			_navigator = navigator;
			_credentials = credentials;
			_loginService = loginService;
		}

		public History History { get { return _navigator.Tab.History; } }

		public override void Start()
		{
			Task.Run(() => _navigator.Navigate(_credentials.IsSignedIn ? CollectionUri : LoginUri));
		}

		public async Task Logout()
		{
			_loginService.Logout();
			// History is emptied before the login page opens, so going back cannot reach pages of
			// the signed-out user.
			await History.Clear();
			await _navigator.Navigate(LoginUri);
		}

		public Task OpenFile(string path)
		{
			return _navigator.Navigate("file://" + path);
		}
	}
}
