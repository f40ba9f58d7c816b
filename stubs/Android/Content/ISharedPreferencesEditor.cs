// Stand-in for Mono.Android: android.content.SharedPreferences.Editor.
namespace Android.Content;

public interface ISharedPreferencesEditor
{
	ISharedPreferencesEditor PutInt(string key, int value);

	ISharedPreferencesEditor PutString(string key, string value);

	ISharedPreferencesEditor PutBoolean(string key, bool value);

	ISharedPreferencesEditor Clear();

	bool Commit();
}
