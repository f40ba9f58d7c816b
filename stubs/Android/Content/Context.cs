// Stand-in for Mono.Android: android.content.Context of the stand-in device.
using System.IO;
using Android.Content.Res;
using Android.Host;
using Android.Views;

namespace Android.Content;

public abstract class Context : Java.Lang.Object
{
	public const string LayoutInflaterService = "layout_inflater";

	public virtual Context ApplicationContext => Android.App.Application.Context;

	public Resources Resources => Device.Resources;

	public Java.IO.File FilesDir => new Java.IO.File(Path.Combine(Device.Folder, "data", "files"));

	/// <summary>
	/// Only the layout inflater service is served here, while Android serves many others.
	/// </summary>
	public object GetSystemService(string name) => name == LayoutInflaterService ? new LayoutInflater(this) : null;

	public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => new SharedPreferences(Path.Combine(Device.Folder, "data", "shared_prefs", name + ".json"));

	public void StartActivity(Intent intent) => Device.Start(intent, this as Android.App.Activity, -1, null);
}
