// Stand-in for Mono.Android: android.view.ViewGroup holding child views.
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Util;

namespace Android.Views;

public class ViewGroup : View
{
	private readonly List<View> _children = new List<View>();

	public ViewGroup(Context context) : base(context)
	{
	}

	public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}

	public int ChildCount => _children.Count;

	public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

	public void AddView(View child) => AddView(child, -1);

	public void AddView(View child, int width, int height) => AddView(child, -1);

	public virtual void AddView(View child, int index)
	{
		if (child.Parent != null)
		{
			child.Parent.RemoveView(child);
		}
		child.Parent = this;
		_children.Insert(index < 0 || index > _children.Count ? _children.Count : index, child);
	}

	public virtual void RemoveView(View child)
	{
		if (_children.Remove(child))
		{
			child.Parent = null;
		}
	}

	public virtual void RemoveAllViews()
	{
		foreach (var child in _children.ToArray())
		{
			RemoveView(child);
		}
	}

	internal override View FindViewTraversal(int id)
	{
		if (Id == id)
		{
			return this;
		}
		foreach (var child in _children.ToArray())
		{
			var found = child.FindViewTraversal(id);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	internal override void Dump(StringBuilder sb, int depth)
	{
		base.Dump(sb, depth);
		if (Visibility == ViewStates.Visible)
		{
			foreach (var child in _children.ToArray())
			{
				child.Dump(sb, depth + 1);
			}
		}
	}
}
