// Stand-in for Mono.Android: android.widget.RelativeLayout (no layout is computed).
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget;

public class RelativeLayout : ViewGroup
{
	public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}
}
