// Stand-in for Mono.Android: android.widget.ListView.
using Android.Content;
using Android.Util;

namespace Android.Widget;

public class ListView : AbsListView
{
	public ListView(Context context) : this(context, null)
	{
	}

	public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}

	public int DividerHeight { get; set; }
}
