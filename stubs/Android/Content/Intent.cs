// Stand-in for Mono.Android: android.content.Intent (explicit by activity type, or by action).
using System;
using Android.OS;

namespace Android.Content;

public class Intent : Java.Lang.Object
{
	public const string ActionView = "android.intent.action.VIEW";

	public Intent()
	{
	}

	public Intent(Context context, Type type) => ComponentType = type;

	public Intent(string action, Android.Net.Uri uri)
	{
		Action = action;
		Data = uri;
	}

	public string Action { get; }

	public Android.Net.Uri Data { get; }

	/// <summary>
	/// This is never null here, while in Android Extras is null until an extra is put.
	/// </summary>
	public Bundle Extras { get; } = new Bundle();

	internal Type ComponentType { get; }

	public Intent PutExtra(string name, object value)
	{
		Extras.Put(name, value);
		return this;
	}

	public string GetStringExtra(string name) => Extras.GetString(name);
}
