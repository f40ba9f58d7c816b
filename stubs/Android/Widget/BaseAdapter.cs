// Stand-in for Mono.Android: android.widget.BaseAdapter; NotifyDataSetChanged makes its lists rebuild.
using System;
using Android.Views;

namespace Android.Widget;

public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
{
	internal event Action DataSetChanged;

	public abstract int Count { get; }

	public abstract Java.Lang.Object GetItem(int position);

	public abstract long GetItemId(int position);

	public abstract View GetView(int position, View convertView, ViewGroup parent);

	public virtual void NotifyDataSetChanged()
	{
		DataSetChanged?.Invoke();
	}
}
