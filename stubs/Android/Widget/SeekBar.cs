// Stand-in for Mono.Android: android.widget.SeekBar; the host drags it with Drag(progress).
using System;
using Android.Content;
using Android.Host;
using Android.Util;

namespace Android.Widget;

public class SeekBar : ProgressBar
{
	public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}

	public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

	public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;

	internal override void SetProgress(int progress, bool fromUser)
	{
		var old = Progress;
		base.SetProgress(progress, fromUser);
		if (old != Progress)
		{
			ProgressChanged?.Invoke(this, new ProgressChangedEventArgs { SeekBar = this, Progress = Progress, FromUser = fromUser });
		}
	}

	/// <summary>
	/// No start-tracking event is raised here, while a real touch drag on Android reports start,
	/// then progress, then stop.
	/// </summary>
	public void Drag(int progress)
	{
		lock (Device.UiLock)
		{
			SetProgress(progress, true);
			StopTrackingTouch?.Invoke(this, new StopTrackingTouchEventArgs { SeekBar = this });
		}
	}

	protected internal override string ScreenState() => " " + Progress + "/" + Max;

	public class ProgressChangedEventArgs : EventArgs
	{
		public SeekBar SeekBar { get; init; }

		public int Progress { get; init; }

		public bool FromUser { get; init; }
	}

	public class StopTrackingTouchEventArgs : EventArgs
	{
		public SeekBar SeekBar { get; init; }
	}
}
