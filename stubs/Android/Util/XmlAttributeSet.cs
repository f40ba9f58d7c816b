// Stand-in for Mono.Android: the attribute set the layout inflater builds from an XML element.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Android.Util;

public class XmlAttributeSet : IAttributeSet
{
	private readonly List<XAttribute> _list;

	public XmlAttributeSet(XElement element)
	{
		_list = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList();
		Attributes = new Dictionary<string, string>();
		foreach (var a in _list)
		{
			Attributes[a.Name.LocalName] = a.Value;
		}
	}

	public IDictionary<string, string> Attributes { get; private set; }

	public int AttributeCount => _list.Count;

	public string GetAttributeName(int index) => _list[index].Name.LocalName;

	public string GetAttributeValue(int index) => _list[index].Value;

	public string GetAttributeValue(string namespaceUri, string name)
	{
		var a = _list.FirstOrDefault(x => x.Name.LocalName == name && (namespaceUri == null || x.Name.NamespaceName == namespaceUri));
		if (a == null)
		{
			a = _list.FirstOrDefault(x => x.Name.LocalName == name);
		}
		return a == null ? null : a.Value;
	}
}
