// Stand-in for Mono.Android: android.widget.AdapterView with item clicks.
using System;
using Android.Content;
using Android.Host;
using Android.Util;
using Android.Views;

namespace Android.Widget;

public class AdapterView : ViewGroup
{
	public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}

	public event EventHandler<ItemClickEventArgs> ItemClick;

	public IOnItemClickListener OnItemClickListener { get; set; }

	public int FirstVisiblePosition { get; private set; }

	/// <summary>
	/// This only records the position, floored at zero and not capped at the item count; Android
	/// scrolls the list to it instead.
	/// </summary>
	public void SetSelection(int position) => FirstVisiblePosition = Math.Max(0, position);

	public virtual bool PerformItemClick(View view, int position, long id)
	{
		lock (Device.UiLock)
		{
			OnItemClickListener?.OnItemClick(this, view, position, id);
			ItemClick?.Invoke(this, new ItemClickEventArgs { Position = position });
			return OnItemClickListener != null || ItemClick != null;
		}
	}

	public interface IOnItemClickListener
	{
		void OnItemClick(AdapterView parent, View view, int position, long id);
	}

	public class ItemClickEventArgs : EventArgs
	{
		public int Position { get; init; }
	}
}
