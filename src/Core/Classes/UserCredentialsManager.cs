/*
 * Keeps the login and token in private shared preferences named Credentials. The user counts as
 * signed in whenever a non-empty token is stored, and Clear erases both entries at once.
 */
using Android.App;
using Android.Content;
using Client.Core.Portable.Interfaces;

namespace Client.Core.Android.Classes
{
	public class UserCredentialsManager : IUserCredentialsManager
	{
		public string Token
		{
			get { return Preferences.GetString("Token", null); }
		}

		public bool IsSignedIn
		{
			get { return !string.IsNullOrEmpty(Token); }
		}

		private static ISharedPreferences Preferences
		{
			get { return Application.Context.GetSharedPreferences("Credentials", FileCreationMode.Private); }
		}

		public void Save(string login, string token)
		{
			Preferences.Edit().PutString("Login", login).PutString("Token", token).Commit();
		}

		public void Clear()
		{
			Preferences.Edit().Clear().Commit();
		}
	}
}
