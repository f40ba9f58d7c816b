// Stand-in for Mono.Android: android.util.AttributeSet, the raw XML attributes of a layout element.
namespace Android.Util;

public interface IAttributeSet
{
	string GetAttributeValue(string namespaceUri, string name);
}
