// Stand-in for Mono.Android: android.view.View with the state the stand-in device shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Host;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views;

public class View : Java.Lang.Object
{
	public const int NoId = -1;

	public View(Context context) : this(context, null)
	{
	}

	public View(Context context, IAttributeSet attrs)
	{
		Context = context;
		var id = attrs?.GetAttributeValue(null, "id");
		Id = id == null ? NoId : context.Resources.GetIdentifier(id, "id", null);
		var visibility = attrs?.GetAttributeValue(null, "visibility");
		Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
		Enabled = attrs?.GetAttributeValue(null, "enabled") != "false";
	}

	public Context Context { get; }

	public int Id { get; set; }

	public virtual ViewStates Visibility { get; set; }

	public virtual bool Enabled { get; set; }

	public bool Activated { get; set; }

	public bool HasFocus { get; protected set; }

	public ViewGroup Parent { get; internal set; }

	public event EventHandler Click;

	public virtual bool PerformClick()
	{
		lock (Device.UiLock)
		{
			// A disabled view ignores the click here, while Android's performClick calls the
			// listener even when the view is disabled.
			if (!Enabled || Click == null)
			{
				return false;
			}
			Click(this, EventArgs.Empty);
			return true;
		}
	}

	public virtual void ClearFocus() => HasFocus = false;

	/// <summary>
	/// Here NoId (-1) matches the first view that has no id, while Android returns null for it.
	/// </summary>
	public View FindViewById(int id) => Id == id ? this : Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

	public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

	internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

	public void StartAnimation(Animation animation) => animation.Run();

	protected internal virtual string ScreenState() => "";

	internal void Dump(StringBuilder sb, int depth)
	{
		if (Visibility != ViewStates.Visible)
		{
			return;
		}
		sb.Append(new string(' ', depth * 2)).Append(GetType().Name);
		if (Id != NoId)
		{
			sb.Append(" #").Append(Device.IdName(Id));
		}
		sb.Append(ScreenState()).Append(Enabled ? "" : " [disabled]").AppendLine(Activated ? " [checked]" : "");
		foreach (var child in Children)
		{
			child.Dump(sb, depth + 1);
		}
	}

	public class FocusChangeEventArgs : EventArgs
	{
		public FocusChangeEventArgs(bool hasFocus) => HasFocus = hasFocus;

		public bool HasFocus { get; }
	}
}
