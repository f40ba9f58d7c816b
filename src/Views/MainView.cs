/*
 * Main activity. It shows the main layout and runs a local HTTP server from creation to
 * destruction; a server that fails to start is only logged as a warning. It offers Open file and
 * Logout menu entries. Back presses go first to the current page, then to history, and the
 * activity finishes only when neither can go back.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Client.UI.Android.Classes;
using Client.UI.Portable.ViewModels;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Views;

namespace Client.UI.Android.Views
{
	[Activity]
	public class MainView : MvxActivity
	{
		private AndroidHttpServer _httpServer;

		public new MainViewModel ViewModel
		{
			get { return (MainViewModel)base.ViewModel; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.MainView);
			_httpServer = new AndroidHttpServer();
			try
			{
				_httpServer.Start();
			}
			catch (Exception ex)
			{
				Mvx.Warning("Local HTTP server did not start: {0}", ex.Message);
			}
		}

		protected override void OnDestroy()
		{
			_httpServer.Stop();
			base.OnDestroy();
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.GeneralMenu, menu);
			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Resource.Id.GeneralMenuOpenFile:
					var dialog = new OpenFileView();
					dialog.FileSelected += (sender, e) => Task.Run(() => ViewModel.OpenFile(dialog.FilePath));
					dialog.Show(FragmentManager, "OpenFileView");
					return true;
				case Resource.Id.GeneralMenuLogout:
					Task.Run(ViewModel.Logout);
					return true;
			}
			return base.OnOptionsItemSelected(item);
		}

		public override void OnBackPressed()
		{
			var pageView = Mvx.Resolve<IFragmentHost>().CurrentFragment as PageView;
			// A page that handles back itself, such as HtmlView walking its WebView history,
			// returns false and ends the press here. Otherwise History.GoBack is tried.
			if ((pageView == null || pageView.ShouldGoBack()) && !ViewModel.History.GoBack())
			{
				Finish();
			}
		}

		/// <summary>
		/// Removes the feed fragment only when it is added, and UnlockFeedView adds it to the right
		/// drawer frame only when it is not, so repeated calls change nothing.
		/// </summary>
		public void LockFeedView(FeedView feedView)
		{
			if (feedView.IsAdded)
			{
				FragmentManager.BeginTransaction().Remove(feedView).Commit();
			}
		}

		public void UnlockFeedView(FeedView feedView)
		{
			if (!feedView.IsAdded)
			{
				FragmentManager.BeginTransaction()
					.Add(Resource.Id.MainViewRightDrawerFrameLayout, feedView)
					.Commit();
			}
		}
	}
}
