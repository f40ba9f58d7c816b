// Stand-in for Mono.Android: android.webkit.CookieSyncManager (cookies are always in sync here).
using Android.Content;

namespace Android.Webkit;

public class CookieSyncManager : Java.Lang.Object
{
	public static CookieSyncManager Instance { get; private set; }

	public static CookieSyncManager CreateInstance(Context context) => Instance ??= new CookieSyncManager();

	public void StartSync()
	{
	}
}
