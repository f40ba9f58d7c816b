// Stand-in for Mono.Android: android.webkit.WebViewClient, the callbacks of a WebView's loads.
using Android.Graphics;

namespace Android.Webkit;

public class WebViewClient : Java.Lang.Object
{
	public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
	{
	}

	public virtual void OnPageFinished(WebView view, string url)
	{
	}

	public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;

	public virtual WebResourceResponse ShouldInterceptRequest(WebView view, string url) => null;

	public virtual void DoUpdateVisitedHistory(WebView view, string url, bool isReload)
	{
	}
}
