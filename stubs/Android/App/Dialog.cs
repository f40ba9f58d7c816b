// Stand-in for Mono.Android: android.app.Dialog; shown dialogs are listed in Device.Dialogs.
using System;
using System.Text;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.App;

public class Dialog : Java.Lang.Object
{
	public Dialog(Context context) => Context = context;

	public Context Context { get; private set; }

	public bool IsShowing { get; private set; }

	public string Title { get; private set; }

	public View ContentView { get; private set; }

	public event EventHandler DismissEvent;

	public void SetTitle(string title) => Title = title;

	public virtual void SetContentView(View view) => ContentView = view;

	public View FindViewById(int id) => ContentView == null ? null : ContentView.FindViewById(id);

	public virtual void Show()
	{
		lock (Device.UiLock)
		{
			if (!IsShowing)
			{
				IsShowing = true;
				Device.Dialogs.Add(this);
			}
		}
	}

	public virtual void Dismiss()
	{
		lock (Device.UiLock)
		{
			if (!IsShowing)
			{
				return;
			}
			IsShowing = false;
			Device.Dialogs.Remove(this);
			DismissEvent?.Invoke(this, EventArgs.Empty);
		}
	}

	public void Cancel() => Dismiss();

	internal virtual void Dump(StringBuilder sb)
	{
		sb.Append(GetType().Name).AppendLine(Title == null ? "" : " \"" + Title + "\"");
		if (ContentView != null)
		{
			ContentView.Dump(sb, 1);
		}
	}
}
