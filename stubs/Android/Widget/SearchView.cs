// Stand-in for Mono.Android: android.widget.SearchView; the host types with SetQuery and closes with SetIconified(true).
using System;
using Android.Content;
using Android.Host;
using Android.Util;
using Android.Views;

namespace Android.Widget;

public class SearchView : ViewGroup
{
	public SearchView(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}

	public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

	public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

	public event EventHandler<CloseEventArgs> Close;

	public event EventHandler<FocusChangeEventArgs> QueryTextFocusChange;

	public string Query { get; private set; } = "";

	private void SetFocus(bool focus)
	{
		if (HasFocus != focus)
		{
			HasFocus = focus;
			QueryTextFocusChange?.Invoke(this, new FocusChangeEventArgs(focus));
		}
	}

	public void SetQuery(string query, bool submit)
	{
		lock (Device.UiLock)
		{
			SetFocus(true);
			if (Query != query)
			{
				Query = query;
				QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(query));
			}
			if (submit)
			{
				QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(query));
			}
		}
	}

	public void SetIconified(bool iconify)
	{
		lock (Device.UiLock)
		{
			if (!iconify)
			{
				SetFocus(true);
				return;
			}
			// Close is raised even while the query holds text, while Android's close action first
			// only clears non-empty text and raises Close on an empty query.
			var args = new CloseEventArgs();
			Close?.Invoke(this, args);
			if (!args.Handled)
			{
				SetQuery("", false);
				ClearFocus();
			}
		}
	}

	public override void ClearFocus() => SetFocus(false);

	protected internal override string ScreenState() => " \"" + Query + "\"" + (HasFocus ? " [focused]" : "");

	public class QueryTextChangeEventArgs : EventArgs
	{
		public QueryTextChangeEventArgs(string newText) => NewText = newText;

		public string NewText { get; }
	}

	public class QueryTextSubmitEventArgs : EventArgs
	{
		public QueryTextSubmitEventArgs(string query) => Query = query;

		public string Query { get; }
	}

	public class CloseEventArgs : EventArgs
	{
		public bool Handled { get; set; }
	}
}
