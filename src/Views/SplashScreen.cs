/*
 * Launcher activity showing the splash layout while MvvmCross starts; NoHistory keeps it off the
 * back stack.
 */
using Android.App;
using Cirrious.MvvmCross.Droid.Views;

namespace Client.UI.Android.Views
{
	[Activity(MainLauncher = true, NoHistory = true)]
	public class SplashScreen : MvxSplashScreenActivity
	{
		public SplashScreen()
			: base(Resource.Layout.SplashScreen)
		{
		}
	}
}
