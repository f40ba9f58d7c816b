// Stand-in for Mono.Android: android.widget.GridView (cells listed in order).
using Android.Content;
using Android.Util;

namespace Android.Widget;

public class GridView : AbsListView
{
	public GridView(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}
}
