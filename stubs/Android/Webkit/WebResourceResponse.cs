// Stand-in for Mono.Android: android.webkit.WebResourceResponse.
using System.IO;

namespace Android.Webkit;

public class WebResourceResponse : Java.Lang.Object
{
	public WebResourceResponse(string mimeType, string encoding, Stream data)
	{
		MimeType = mimeType;
		Encoding = encoding;
		Data = data;
	}

	public string MimeType { get; private set; }

	public string Encoding { get; private set; }

	public Stream Data { get; private set; }
}
