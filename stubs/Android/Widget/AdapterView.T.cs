// Stand-in for Mono.Android: android.widget.AdapterView<T>, an adapter view typed by its adapter.
using Android.Content;
using Android.Util;

namespace Android.Widget;

public class AdapterView<T> : AdapterView where T : class, IAdapter
{
	public AdapterView(Context context, IAttributeSet attrs = null) : base(context, attrs)
	{
	}

	public virtual T Adapter { get; set; }
}
