// Stand-in for MvvmCross 3: the application context.
using Android.Content;

namespace Cirrious.CrossCore.Droid
{
	public interface IMvxAndroidGlobals
	{
		Context ApplicationContext { get; }
	}
}
