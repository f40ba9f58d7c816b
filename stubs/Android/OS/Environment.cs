// Stand-in for Mono.Android: android.os.Environment, external storage = <device folder>/sdcard.
using Android.Host;

namespace Android.OS;

public static class Environment
{
	public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(System.IO.Path.Combine(Device.Folder, "sdcard"));
}
