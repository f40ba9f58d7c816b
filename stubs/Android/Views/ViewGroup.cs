// Stand-in for Mono.Android: android.view.ViewGroup holding child views.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views;

public class ViewGroup : View
{
	private readonly List<View> _children = new List<View>();

	public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}

	public int ChildCount => _children.Count;

	public View GetChildAt(int index) => _children.ElementAtOrDefault(index);

	public void AddView(View child)
	{
		// A child that already has a parent is moved here, while Android throws
		// IllegalStateException.
		child.Parent?.RemoveView(child);
		child.Parent = this;
		_children.Add(child);
	}

	public void AddView(View child, int width, int height) => AddView(child);

	public void RemoveView(View child)
	{
		if (_children.Remove(child))
		{
			child.Parent = null;
		}
	}

	public virtual void RemoveAllViews() => _children.ToList().ForEach(RemoveView);

	internal override IEnumerable<View> Children => _children;

	public class LayoutParams
	{
		public const int MatchParent = -1;
	}
}
