// Stand-in for MvvmCross 3: starts the activity of a view model; the activity takes the view model by the key in its Intent.
using System;
using System.Collections.Concurrent;
using Android.Content;
using Android.Host;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Views
{
	public class MvxAndroidViewPresenter : IMvxViewPresenter
	{
		private const string ExtraKey = "MvxLaunchData";
		private static readonly ConcurrentDictionary<string, MvxViewModel> _pending = new();

		public void Show(MvxViewModel viewModel)
		{
			var key = Guid.NewGuid().ToString();
			_pending[key] = viewModel;
			lock (Device.UiLock)
			{
				var intent = new Intent(Device.TopActivity, Mvx.Resolve<IMvxViewsContainer>().GetViewType(viewModel.GetType()));
				intent.PutExtra(ExtraKey, key);
				Device.TopActivity.StartActivity(intent);
			}
		}

		internal static MvxViewModel Take(Intent intent)
		{
			_pending.TryRemove(intent.GetStringExtra(ExtraKey) ?? "", out var viewModel);
			return viewModel;
		}
	}
}
