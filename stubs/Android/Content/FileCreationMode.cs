// Stand-in for Mono.Android: file modes of GetSharedPreferences.
namespace Android.Content;

public enum FileCreationMode
{
	Private = 0
}
