// Stand-in for Mono.Android: android.widget.ProgressBar.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget;

public class ProgressBar : View
{
	private int _progress;

	public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}

	/// <summary>
	/// Unlike Android, lowering Max here does not clamp Progress.
	/// </summary>
	public int Max { get; set; } = 100;

	public int Progress
	{
		get => _progress;
		set => SetProgress(value, false);
	}

	internal virtual void SetProgress(int progress, bool fromUser) => _progress = Math.Max(0, Math.Min(progress, Max));
}
