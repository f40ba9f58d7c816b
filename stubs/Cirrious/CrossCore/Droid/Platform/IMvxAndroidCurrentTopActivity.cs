// Stand-in for MvvmCross 3: the activity on top of the device's stack.
using Android.App;

namespace Cirrious.CrossCore.Droid.Platform
{
	public interface IMvxAndroidCurrentTopActivity
	{
		Activity Activity { get; }
	}
}
