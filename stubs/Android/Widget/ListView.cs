// Stand-in for Mono.Android: android.widget.ListView.
using Android.Content;
using Android.Util;

namespace Android.Widget;

public class ListView : AbsListView
{
	public ListView(Context context, IAttributeSet attrs = null) : base(context, attrs)
	{
	}

	public int DividerHeight { get; set; }
}
