// Stand-in for Mono.Android: the app's resources, from its Resource class and embedded Resources/<type>/<name>.xml.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res;

public class Resources : Java.Lang.Object
{
	private readonly Assembly _app;
	private readonly Dictionary<string, int> _ids = new Dictionary<string, int>();
	private readonly Dictionary<string, string> _strings;

	public Resources(Assembly app)
	{
		_app = app;
		foreach (var kind in app.GetTypes().First(t => t.Name == "Resource" && !t.IsNested).GetNestedTypes())
		{
			foreach (var f in kind.GetFields().Where(f => f.FieldType == typeof(int)))
			{
				_ids[(kind.Name == "Animation" ? "anim" : kind.Name.ToLowerInvariant()) + "/" + f.Name] = (int)f.GetValue(null);
			}
		}
		_strings = Xml("values/strings").Root.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
	}

	private string Name(int id) => _ids.FirstOrDefault(p => p.Value == id).Key;

	internal string EntryName(int id) => Name(id)?.Split('/')[1];

	public string GetString(int id) => ResolveText("@string/" + EntryName(id));

	/// <summary>
	/// defPackage is not used here, while Android uses it to pick the package.
	/// </summary>
	public int GetIdentifier(string name, string defType, string defPackage)
	{
		name = name.TrimStart('@', '+');
		return _ids.GetValueOrDefault(name.Contains('/') ? name : defType + "/" + name);
	}

	public string ResolveText(string value) => value?.StartsWith("@string/") == true ? _strings.GetValueOrDefault(value.Substring(8), value.Substring(8)) : value;

	public XDocument GetXml(int id) => Xml(Name(id));

	private XDocument Xml(string typeAndName)
	{
		using (var stream = _app.GetManifestResourceStream("Resources/" + typeAndName + ".xml"))
		{
			return XDocument.Load(stream);
		}
	}
}
