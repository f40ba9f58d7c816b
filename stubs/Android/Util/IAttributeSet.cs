// Stand-in for Mono.Android: android.util.AttributeSet, the raw XML attributes of a layout element.
using System.Collections.Generic;

namespace Android.Util;

public interface IAttributeSet
{
	int AttributeCount { get; }

	string GetAttributeName(int index);

	string GetAttributeValue(int index);

	string GetAttributeValue(string namespaceUri, string name);

	IDictionary<string, string> Attributes { get; }
}
