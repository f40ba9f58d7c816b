using Android.App;
using Android.Content;
using Client.Core.Portable.Interfaces;

namespace Client.Core.Android.Classes
{
	public class UserCredentialsManager : IUserCredentialsManager
	{
		private const string LoginKey = "Login";
		private const string TokenKey = "Token";

		public string Login
		{
			get { return Preferences.GetString(LoginKey, null); }
		}

		public string Token
		{
			get { return Preferences.GetString(TokenKey, null); }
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
			Preferences.Edit().PutString(LoginKey, login).PutString(TokenKey, token).Commit();
		}

		public void Clear()
		{
			Preferences.Edit().Clear().Commit();
		}
	}
}
