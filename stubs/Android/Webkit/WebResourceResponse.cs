// Stand-in for Mono.Android: android.webkit.WebResourceResponse.
using System.IO;

namespace Android.Webkit;

public class WebResourceResponse : Java.Lang.Object
{
	/// <summary>
	/// The mime type and encoding are dropped here, while Android keeps them.
	/// </summary>
	public WebResourceResponse(string mimeType, string encoding, Stream data) => Data = data;

	public Stream Data { get; }
}
