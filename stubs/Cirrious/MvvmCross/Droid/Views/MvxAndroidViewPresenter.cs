// Stand-in for MvvmCross 3: starts the activity of a view model; the activity takes the view model by the key in its Intent.
using System;
using System.Collections.Concurrent;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Views
{
	public class MvxAndroidViewPresenter : IMvxViewPresenter
	{
		private const string ExtraKey = "MvxLaunchData";
		private readonly ConcurrentDictionary<string, IMvxViewModel> _pending = new ConcurrentDictionary<string, IMvxViewModel>();

		public void Show(IMvxViewModel viewModel)
		{
			var key = Guid.NewGuid().ToString();
			_pending[key] = viewModel;
			var context = (Context)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity ?? Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;
			var intent = new Intent(context, Mvx.Resolve<IMvxViewsContainer>().GetViewType(viewModel.GetType()));
			intent.PutExtra(ExtraKey, key);
			lock (Android.Host.Device.UiLock)
			{
				context.StartActivity(intent);
			}
		}

		public IMvxViewModel Take(Intent intent)
		{
			IMvxViewModel viewModel;
			var key = intent == null ? null : intent.GetStringExtra(ExtraKey);
			return key != null && _pending.TryRemove(key, out viewModel) ? viewModel : null;
		}
	}
}
