// Stand-in for Mono.Android: android.widget.ProgressBar.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget;

public class ProgressBar : View
{
	private int _progress;
	private int _max = 100;

	public ProgressBar(Context context) : this(context, null)
	{
	}

	public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}

	public int Max
	{
		get { return _max; }
		set
		{
			_max = Math.Max(0, value);
			if (_progress > _max)
			{
				SetProgress(_max, false);
			}
		}
	}

	public int Progress
	{
		get { return _progress; }
		set { SetProgress(value, false); }
	}

	internal virtual void SetProgress(int progress, bool fromUser) => _progress = Math.Min(Math.Max(0, progress), _max);
}
