// Stand-in for Mono.Android: android.widget.TextView with plain or formatted (spanned) text.
using System;
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget;

public class TextView : View
{
	private ICharSequence _text = new Java.Lang.String("");

	public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
	{
		Text = context.Resources.ResolveText(attrs?.GetAttributeValue(null, "text"));
	}

	public event EventHandler<TextChangedEventArgs> TextChanged;

	public IMovementMethod MovementMethod { get; set; }

	public string Text
	{
		get => _text.ToString();
		set => TextFormatted = new Java.Lang.String(value);
	}

	public ICharSequence TextFormatted
	{
		get => _text;
		set
		{
			var old = _text.ToString();
			_text = value ?? new Java.Lang.String("");
			// TextChanged is raised only when the text differs, while Android notifies its
			// watchers on every set, even with the same text.
			if (old != _text.ToString())
			{
				TextChanged?.Invoke(this, new TextChangedEventArgs(_text.ToString()));
			}
		}
	}

	protected internal override string ScreenState() => " \"" + Text + "\"";
}
