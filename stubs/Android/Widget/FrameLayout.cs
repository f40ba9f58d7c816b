// Stand-in for Mono.Android: android.widget.FrameLayout (no layout is computed).
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget;

public class FrameLayout : ViewGroup
{
	public FrameLayout(Context context, IAttributeSet attrs = null) : base(context, attrs)
	{
	}
}
