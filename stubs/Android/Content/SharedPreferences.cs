// Stand-in for Mono.Android: shared preferences kept as a JSON file in the device data folder.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.Host;

namespace Android.Content;

internal class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
{
	private readonly string _path;
	private Dictionary<string, string> _edited;

	public SharedPreferences(string path) => _path = path;

	private Dictionary<string, string> Read()
	{
		lock (Device.UiLock)
		{
			return File.Exists(_path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_path)) : new Dictionary<string, string>();
		}
	}

	public ISharedPreferencesEditor Edit() => new SharedPreferences(_path) { _edited = Read() };

	public int GetInt(string key, int defValue) => int.Parse(GetString(key, defValue.ToString()));

	public string GetString(string key, string defValue) => Read().GetValueOrDefault(key, defValue);

	public bool GetBoolean(string key, bool defValue) => bool.Parse(GetString(key, defValue.ToString()));

	public ISharedPreferencesEditor PutString(string key, string value)
	{
		_edited[key] = value;
		return this;
	}

	public ISharedPreferencesEditor PutInt(string key, int value) => PutString(key, value.ToString());

	public ISharedPreferencesEditor PutBoolean(string key, bool value) => PutString(key, value.ToString());

	public ISharedPreferencesEditor Clear()
	{
		_edited.Clear();
		return this;
	}

	/// <summary>
	/// The snapshot taken at Edit is written whole with its changes, so writes from other editors
	/// since then are lost; Android applies only the changed keys to the current values.
	/// </summary>
	public bool Commit()
	{
		lock (Device.UiLock)
		{
			File.WriteAllText(_path, JsonSerializer.Serialize(_edited));
		}
		return true;
	}
}
