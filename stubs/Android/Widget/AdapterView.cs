// Stand-in for Mono.Android: android.widget.AdapterView with item clicks.
using System;
using Android.Content;
using Android.Host;
using Android.Util;
using Android.Views;

namespace Android.Widget;

public class AdapterView : ViewGroup
{
	public AdapterView(Context context) : this(context, null)
	{
	}

	public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}

	public event EventHandler<ItemClickEventArgs> ItemClick;

	public IOnItemClickListener OnItemClickListener { get; set; }

	public int FirstVisiblePosition { get; protected set; }

	public virtual void SetSelection(int position) => FirstVisiblePosition = Math.Max(0, position);

	public virtual bool PerformItemClick(View view, int position, long id)
	{
		lock (Device.UiLock)
		{
			if (OnItemClickListener != null)
			{
				OnItemClickListener.OnItemClick(this, view, position, id);
			}
			ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
			return OnItemClickListener != null || ItemClick != null;
		}
	}

	public interface IOnItemClickListener
	{
		void OnItemClick(AdapterView parent, View view, int position, long id);
	}

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
		{
			Parent = parent;
			View = view;
			Position = position;
			Id = id;
		}

		public AdapterView Parent { get; private set; }

		public View View { get; private set; }

		public int Position { get; private set; }

		public long Id { get; private set; }
	}
}
