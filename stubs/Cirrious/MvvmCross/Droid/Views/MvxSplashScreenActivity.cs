// Stand-in for MvvmCross 3: first activity; finds the app's Setup, initializes it off the UI thread, then runs the app start.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Droid.Views
{
	public abstract class MvxSplashScreenActivity : MvxActivity
	{
		private readonly int _resourceId;

		protected MvxSplashScreenActivity(int resourceId)
		{
			_resourceId = resourceId;
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(_resourceId);
			var setup = (MvxAndroidSetup)Activator.CreateInstance(GetType().Assembly.GetTypes().First(t => t.IsSubclassOf(typeof(MvxAndroidSetup))), ApplicationContext);
			// Setup and the app start run on a pool thread, and any exception from either is only
			// written to standard error.
			Task.Run(() =>
			{
				setup.Initialize();
				lock (Device.UiLock)
				{
					if (!IsFinishing)
					{
						Mvx.Resolve<IMvxAppStart>().Start();
					}
				}
			}).ContinueWith(t => Console.Error.WriteLine(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
		}
	}
}
