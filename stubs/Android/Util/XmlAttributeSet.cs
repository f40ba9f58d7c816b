// Stand-in for Mono.Android: the attribute set the layout inflater builds from an XML element.
using System.Linq;
using System.Xml.Linq;

namespace Android.Util;

public class XmlAttributeSet : IAttributeSet
{
	private readonly XElement _element;

	public XmlAttributeSet(XElement element) => _element = element;

	public string GetAttributeValue(string namespaceUri, string name) => _element.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;
}
