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

	public string Action { get; set; }

	public Android.Net.Uri Data { get; set; }

	public Bundle Extras { get; private set; }

	public Type ComponentType { get; set; }

	public Intent SetClass(Context context, Type type)
	{
		ComponentType = type;
		return this;
	}

	public Intent PutExtra(string name, string value)
	{
		(Extras ??= new Bundle()).PutString(name, value);
		return this;
	}

	public Intent PutExtra(string name, int value)
	{
		(Extras ??= new Bundle()).PutInt(name, value);
		return this;
	}

	public string GetStringExtra(string name) => Extras?.GetString(name);
}
