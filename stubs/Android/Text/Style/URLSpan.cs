// Stand-in for Mono.Android: android.text.style.URLSpan; a click sends an ACTION_VIEW intent.
using Android.Content;
using Android.Views;

namespace Android.Text.Style;

public class URLSpan : ClickableSpan
{
	public URLSpan(string url) => URL = url;

	public string URL { get; }

	public override void OnClick(View widget) => widget.Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(URL)));
}
