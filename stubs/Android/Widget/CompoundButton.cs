// Stand-in for Mono.Android: android.widget.CompoundButton; a click toggles Checked.
using System;
using Android.Content;
using Android.Util;

namespace Android.Widget;

public class CompoundButton : Button
{
	private bool _checked;

	public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
	{
		_checked = attrs?.GetAttributeValue(null, "checked") == "true";
	}

	public event EventHandler<CheckedChangeEventArgs> CheckedChange;

	public bool Checked
	{
		get => _checked;
		set
		{
			if (_checked != value)
			{
				_checked = value;
				CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
			}
		}
	}

	public override bool PerformClick()
	{
		if (Enabled)
		{
			Checked = !Checked;
		}
		return base.PerformClick();
	}

	protected internal override string ScreenState() => base.ScreenState() + (Checked ? " [checked]" : "");

	public class CheckedChangeEventArgs : EventArgs
	{
		public CheckedChangeEventArgs(bool isChecked) => IsChecked = isChecked;

		public bool IsChecked { get; }
	}
}
