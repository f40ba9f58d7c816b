// Stand-in for Mono.Android: android.app.Dialog; shown dialogs are listed in Device.Dialogs.
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.App;

public class Dialog : Java.Lang.Object
{
	public Dialog(Context context) => Context = context;

	public Context Context { get; }

	public string Title { get; private set; }

	public View ContentView { get; private set; }

	public event EventHandler DismissEvent;

	public void SetTitle(string title) => Title = title;

	public void SetContentView(View view) => ContentView = view;

	public void Show()
	{
		lock (Device.UiLock)
		{
			if (!Device.Dialogs.Contains(this))
			{
				Device.Dialogs.Add(this);
			}
		}
	}

	public void Dismiss()
	{
		lock (Device.UiLock)
		{
			if (Device.Dialogs.Remove(this))
			{
				DismissEvent?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// Only dismisses; Android's Cancel also raises the cancel event first.
	/// </summary>
	public void Cancel() => Dismiss();

	internal void Dump(StringBuilder sb)
	{
		sb.Append(GetType().Name).AppendLine(Title == null ? "" : " \"" + Title + "\"");
		foreach (var view in Views())
		{
			view?.Dump(sb, 1);
		}
	}

	internal virtual IEnumerable<View> Views() => new[] { ContentView };
}
