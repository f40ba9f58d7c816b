// Stand-in for Mono.Android: android.content.Context of the stand-in device.
using System;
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

	public Java.IO.File FilesDir
	{
		get
		{
			var path = Path.Combine(Device.Folder, "data", "files");
			Directory.CreateDirectory(path);
			return new Java.IO.File(path);
		}
	}

	public string GetString(int resId) => Resources.GetString(resId);

	public virtual object GetSystemService(string name) => name == LayoutInflaterService ? new LayoutInflater(this) : null;

	public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
	{
		var dir = Path.Combine(Device.Folder, "data", "shared_prefs");
		Directory.CreateDirectory(dir);
		return new SharedPreferences(Path.Combine(dir, name + ".json"));
	}

	public virtual void StartActivity(Intent intent) => Device.Start(intent, null, -1, null);
}
