/*
 * Tests sign-in and sign-out through the app host. A successful sign-in stores the login and a
 * token in the private "Credentials" preferences and sets a site session cookie. A relaunch of the
 * same folder keeps that state until logout clears the token. Refused sign-ins show the server's
 * message and store no token.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Webkit;
using Client.UI.Android;
using Client.UI.Android.Views;
using Xunit;

namespace Client.Tests
{
	public class LoginTests
	{
		/// <summary>
		/// GetString returns null for an absent key, so the logout and refusal checks can assert
		/// null.
		/// </summary>
		private static string Saved(string key)
		{
			return Application.Context.GetSharedPreferences("Credentials", FileCreationMode.Private).GetString(key, null);
		}

		[Fact]
		public void SignInKeepsCredentialsAndSiteCookieUntilLogout()
		{
			var folder = Host.Launch(signIn: true);
			Assert.Equal("reader", Saved("Login"));
			Assert.False(string.IsNullOrEmpty(Saved("Token")));
			Assert.Contains("site_session=", CookieManager.Instance.GetCookie(Host.ApiUrl + "1.0/admin/sso_login.json"));

			// Relaunching with the folder from the first launch reuses its stored state, so the
			// collection page opens without signing in again.
			Host.Launch(folder);
			Assert.IsType<CollectionView>(Host.Page);
			Assert.True(Device.PressMenuItem(Resource.Id.GeneralMenuLogout));
			Host.Wait(() => Host.Page is LoginView);
			Assert.Null(Saved("Token"));

			// The same folder now starts on the login page, which shows that the cleared token was
			// kept across the relaunch.
			Host.Launch(folder);
			Assert.IsType<LoginView>(Host.Page);
		}

		[Fact]
		public void RefusedSignInShowsTheServersMessageAndStaysOnLogin()
		{
			Host.Launch();
			// A wrong password and an empty login must both give the same server message.
			foreach (var (login, password) in new[] { ("reader", "wrong"), ("", "secret") })
			{
				Host.SignIn(login, password);
				Host.Wait(() => Device.TopDialogs().Any());
				var dialog = (AlertDialog)Device.TopDialogs().Last();
				Assert.Equal("Wrong login or password.", dialog.Message);
				Assert.IsType<LoginView>(Host.Page);
				Assert.Null(Saved("Token"));
				dialog.GetButton((int)DialogButtonType.Positive).PerformClick();
			}
		}
	}
}
