// Stand-in for Mono.Android: android.text.style.ClickableSpan; the host clicks a link by calling OnClick(textView).
using Android.Views;

namespace Android.Text.Style;

public abstract class ClickableSpan : Java.Lang.Object
{
	public abstract void OnClick(View widget);
}
