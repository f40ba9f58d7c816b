// Stand-in for Mono.Android: android.net.Uri kept as its string.
namespace Android.Net;

public class Uri : Java.Lang.Object
{
	private string _value;

	public static Uri Parse(string value) => new Uri { _value = value };

	public override string ToString() => _value;
}
