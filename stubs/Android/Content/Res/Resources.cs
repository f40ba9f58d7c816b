// Stand-in for Mono.Android: the app's resources, from its Resource class and embedded Resources/<type>/<name>.xml.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res;

public class Resources : Java.Lang.Object
{
	private readonly Assembly _app;
	private readonly Dictionary<int, string> _names = new Dictionary<int, string>();
	private readonly Dictionary<string, int> _ids = new Dictionary<string, int>();
	private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

	public Resources(Assembly app)
	{
		_app = app;
		foreach (var kind in app.GetTypes().First(t => t.Name == "Resource" && !t.IsNested).GetNestedTypes())
		{
			var type = kind.Name == "Animation" ? "anim" : kind.Name.ToLowerInvariant();
			foreach (var f in kind.GetFields().Where(f => f.FieldType == typeof(int)))
			{
				_ids[type + "/" + f.Name] = (int)f.GetValue(null);
				_names.TryAdd((int)f.GetValue(null), type + "/" + f.Name);
			}
		}
		foreach (var e in Xml("values/strings")?.Root.Elements("string") ?? new XElement[0])
		{
			_strings[(string)e.Attribute("name")] = e.Value;
		}
	}

	internal string EntryName(int id) => _names.TryGetValue(id, out var name) ? name.Substring(name.IndexOf('/') + 1) : null;

	public string GetResourceEntryName(int id) => EntryName(id) ?? throw new KeyNotFoundException("Resource ID #0x" + id.ToString("x"));

	public string GetString(int id) => ResolveText("@string/" + GetResourceEntryName(id));

	public int GetIdentifier(string name, string defType, string defPackage)
	{
		name = name.TrimStart('@', '+');
		return _ids.TryGetValue(name.Contains('/') ? name : defType + "/" + name, out var id) ? id : 0;
	}

	public string ResolveText(string value) => value != null && value.StartsWith("@string/") ? _strings.GetValueOrDefault(value.Substring(8), value.Substring(8)) : value;

	public XDocument GetXml(int id) => Xml(_names.GetValueOrDefault(id)) ?? throw new KeyNotFoundException("No XML for resource #0x" + id.ToString("x"));

	private XDocument Xml(string typeAndName)
	{
		using (var stream = typeAndName == null ? null : _app.GetManifestResourceStream("Resources/" + typeAndName + ".xml"))
		{
			return stream == null ? null : XDocument.Load(stream);
		}
	}
}
