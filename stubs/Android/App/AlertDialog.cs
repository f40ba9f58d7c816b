// Stand-in for Mono.Android: android.app.AlertDialog and its Builder; a button click runs its handler and dismisses.
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App;

public class AlertDialog : Dialog
{
	private readonly SortedDictionary<int, Button> _buttons = new SortedDictionary<int, Button>(Comparer<int>.Create((a, b) => b.CompareTo(a)));
	private string _message;
	private View _customTitle;

	protected AlertDialog(Context context) : base(context)
	{
	}

	public string Message => _message;

	public Button GetButton(int whichButton)
	{
		Button button;
		return _buttons.TryGetValue(whichButton, out button) ? button : null;
	}

	private void AddButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
	{
		var button = new Button(Context) { Text = text };
		button.Click += (sender, e) =>
		{
			handler?.Invoke(this, new DialogClickEventArgs(which));
			Dismiss();
		};
		_buttons[which] = button;
	}

	internal override void Dump(StringBuilder sb)
	{
		sb.Append("AlertDialog").AppendLine(Title == null ? "" : " \"" + Title + "\"");
		if (_customTitle != null)
		{
			_customTitle.Dump(sb, 1);
		}
		if (_message != null)
		{
			sb.Append("  \"").Append(_message).AppendLine("\"");
		}
		if (ContentView != null)
		{
			ContentView.Dump(sb, 1);
		}
		foreach (var button in _buttons.Values)
		{
			button.Dump(sb, 1);
		}
	}

	public class Builder
	{
		private readonly Context _context;
		private readonly List<Action<AlertDialog>> _steps = new List<Action<AlertDialog>>();

		public Builder(Context context) => _context = context;

		private Builder Step(Action<AlertDialog> step)
		{
			_steps.Add(step);
			return this;
		}

		public Builder SetTitle(string title) => Step(d => d.SetTitle(title));

		public Builder SetTitle(int titleId) => SetTitle(_context.GetString(titleId));

		public Builder SetMessage(string message) => Step(d => d._message = message);

		public Builder SetCustomTitle(View view) => Step(d => d._customTitle = view);

		public Builder SetView(View view) => Step(d => d.SetContentView(view));

		public Builder SetCancelable(bool cancelable) => this;

		public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.AddButton((int)DialogButtonType.Positive, text, handler));

		public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(_context.GetString(textId), handler);

		public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.AddButton((int)DialogButtonType.Negative, text, handler));

		public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(_context.GetString(textId), handler);

		public AlertDialog Create()
		{
			var dialog = new AlertDialog(_context);
			_steps.ForEach(s => s(dialog));
			return dialog;
		}

		public AlertDialog Show()
		{
			var dialog = Create();
			dialog.Show();
			return dialog;
		}
	}
}
