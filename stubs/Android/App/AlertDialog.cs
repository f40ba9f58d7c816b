// Stand-in for Mono.Android: android.app.AlertDialog and its Builder; a button click runs its handler and dismisses.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App;

public class AlertDialog : Dialog
{
	private readonly Dictionary<int, Button> _buttons = new Dictionary<int, Button>();
	private TextView _message;
	private View _customTitle;

	protected AlertDialog(Context context) : base(context)
	{
	}

	public string Message => _message?.Text;

	public Button GetButton(int whichButton) => _buttons.GetValueOrDefault(whichButton);

	internal override IEnumerable<View> Views() => new[] { _customTitle, _message, ContentView }.Concat(_buttons.Values);

	public class Builder
	{
		private readonly AlertDialog _dialog;

		public Builder(Context context) => _dialog = new AlertDialog(context);

		private Builder Step(Action step)
		{
			step();
			return this;
		}

		private Builder Button(DialogButtonType which, int textId, EventHandler<DialogClickEventArgs> handler) => Step(() =>
		{
			var button = new Button(_dialog.Context, null) { Text = _dialog.Context.Resources.GetString(textId) };
			button.Click += (sender, e) =>
			{
				handler(_dialog, new DialogClickEventArgs((int)which));
				_dialog.Dismiss();
			};
			_dialog._buttons[(int)which] = button;
		});

		public Builder SetTitle(string title) => Step(() => _dialog.SetTitle(title));

		public Builder SetMessage(string message) => Step(() => _dialog._message = new TextView(_dialog.Context, null) { Text = message });

		public Builder SetCustomTitle(View view) => Step(() => _dialog._customTitle = view);

		public Builder SetView(View view) => Step(() => _dialog.SetContentView(view));

		public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Positive, textId, handler);

		public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Negative, textId, handler);

		/// <summary>
		/// Returns the one dialog made when the Builder was constructed, so two calls give the same
		/// object. Android builds a new dialog on each call.
		/// </summary>
		public AlertDialog Create() => _dialog;
	}
}
