/*
 * Signs the user in through ILoginService with Login and Password, then opens the collection page.
 * Any failure clears IsLoading and shows the exception message.
 */
using System;
using System.Threading.Tasks;
using Client.DataProviders.Portable.Interfaces;
using Client.UI.Portable.Classes;
using Cirrious.MvvmCross.ViewModels;

namespace Client.UI.Portable.ViewModels
{
	public class LoginViewModel : PageViewModel
	{
		private readonly ILoginService _loginService;
		private string _login;
		private string _password;

		public LoginViewModel(ILoginService loginService)
		{
			_loginService = loginService;
			// SignIn runs on a pool thread, and the command reports itself executable only while
			// no load is running.
			SignInCommand = new MvxCommand(() => Task.Run(SignIn), () => !IsLoading);
		}

		public string Login
		{
			get { return _login; }
			set { Set(ref _login, value, () => Login); }
		}

		public string Password
		{
			get { return _password; }
			set { Set(ref _password, value, () => Password); }
		}

		public MvxCommand SignInCommand { get; private set; }

		private async Task SignIn()
		{
			IsLoading = true;
			try
			{
				await _loginService.Login(Login, Password);
				// IsLoading is cleared before navigating, so if navigation fails, the catch clears
				// it again and shows the error.
				IsLoading = false;
				await Navigate(MainViewModel.CollectionUri);
			}
			catch (Exception ex)
			{
				IsLoading = false;
				UiThread.ShowError(ex.Message);
			}
		}
	}
}
