// Stand-in for Mono.Android: android.widget.LinearLayout (no layout is computed).
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget;

public class LinearLayout : ViewGroup
{
	public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}
}
