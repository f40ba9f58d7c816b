// Stand-in for Mono.Android: android.webkit.WebSettings (kept, not acted on).
namespace Android.Webkit;

public class WebSettings : Java.Lang.Object
{
	public bool JavaScriptEnabled { get; set; }
}
