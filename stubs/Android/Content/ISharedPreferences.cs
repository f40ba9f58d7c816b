// Stand-in for Mono.Android: android.content.SharedPreferences.
namespace Android.Content;

public interface ISharedPreferences
{
	ISharedPreferencesEditor Edit();

	int GetInt(string key, int defValue);

	string GetString(string key, string defValue);

	bool GetBoolean(string key, bool defValue);
}
