// Stand-in for Mono.Android: android.os.Bundle, a map of values.
using System.Collections.Generic;

namespace Android.OS;

public class Bundle : Java.Lang.Object
{
	private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

	internal void Put(string key, object value) => _values[key] = value;

	public string GetString(string key) => _values.GetValueOrDefault(key) as string;

	public int GetInt(string key) => _values.GetValueOrDefault(key) as int? ?? 0;
}
