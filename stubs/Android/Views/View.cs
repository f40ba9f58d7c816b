// Stand-in for Mono.Android: android.view.View with the state the stand-in device shows.
using System;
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
		Id = NoId;
		Enabled = true;
		if (attrs == null)
		{
			return;
		}
		var id = attrs.GetAttributeValue(null, "id");
		if (id != null)
		{
			Id = context.Resources.GetIdentifier(id, "id", null);
		}
		var visibility = attrs.GetAttributeValue(null, "visibility");
		Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
		Enabled = attrs.GetAttributeValue(null, "enabled") != "false";
	}

	public Context Context { get; private set; }

	public int Id { get; set; }

	public virtual ViewStates Visibility { get; set; }

	public virtual bool Enabled { get; set; }

	public bool Activated { get; set; }

	public bool HasFocus { get; protected set; }

	public ViewGroup Parent { get; internal set; }

	public Java.Lang.Object Tag { get; set; }

	public event EventHandler Click;

	public virtual bool PerformClick()
	{
		lock (Device.UiLock)
		{
			if (!Enabled || Click == null)
			{
				return false;
			}
			Click(this, EventArgs.Empty);
			return true;
		}
	}

	public virtual void ClearFocus() => HasFocus = false;

	public View FindViewById(int id) => FindViewTraversal(id);

	public T FindViewById<T>(int id) where T : View
	{
		return FindViewTraversal(id) as T;
	}

	internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

	public void StartAnimation(Animation animation) => animation.Run();

	protected internal virtual string ScreenState() => "";

	internal virtual void Dump(StringBuilder sb, int depth)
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
		sb.Append(ScreenState());
		if (!Enabled)
		{
			sb.Append(" [disabled]");
		}
		if (Activated)
		{
			sb.Append(" [checked]");
		}
		sb.AppendLine();
	}

	public class FocusChangeEventArgs : EventArgs
	{
		public FocusChangeEventArgs(bool hasFocus) => HasFocus = hasFocus;

		public bool HasFocus { get; private set; }
	}
}
