// Stand-in for Mono.Android: an animation that starts and ends at once on the stand-in device.
using System;

namespace Android.Views.Animations;

public class Animation : Java.Lang.Object
{
	public event EventHandler AnimationStart;

	public event EventHandler AnimationEnd;

	internal void Run()
	{
		AnimationStart?.Invoke(this, EventArgs.Empty);
		AnimationEnd?.Invoke(this, EventArgs.Empty);
	}
}
