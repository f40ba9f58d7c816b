/*
 * Android implementation of a navigation page that shows its view model's view as a fragment in
 * the main content frame of the current top activity. On first Show, the page creates the fragment
 * from the view type's name. Show always points the fragment's data context at the page's
 * ViewModel, replaces whatever is in the frame, and records the fragment in the shared
 * IFragmentHost. Dispose removes the fragment in its own transaction and then runs the base
 * cleanup.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Client.UI.Portable.Classes;
using Client.UI.Portable.Interfaces;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid;
using Cirrious.CrossCore.Droid.Platform;

using Cirrious.MvvmCross.Views;
using Cirrious.MvvmCross.ViewModels;

namespace Client.UI.Android.Classes
{
	public class AndroidPage : Page
	{
		public const int FrameLayoutId = Resource.Id.MainViewContentFrameLayout;

		private readonly IMvxMainThreadDispatcher _mainThreadDispatcher;

		private readonly IMvxAndroidGlobals _globals;

		private readonly IMvxAndroidCurrentTopActivity _currentTopActivity;

		private readonly IFragmentHost _fragmentHost;

		public AndroidPage(
			IFragmentHost fragmentHost,
			IViewModelTypeResolver viewModelTypeResolver, 
			IContentViewModelTypeResolver contentViewModelTypeResolver, 
			IMvxViewsContainer viewsContainer,
			IMvxMainThreadDispatcher mainThreadDispatcher, 
			IMvxAndroidGlobals globals, 
			IMvxAndroidCurrentTopActivity currentTopActivity)
			: base(viewModelTypeResolver, contentViewModelTypeResolver, viewsContainer)
		{
			_mainThreadDispatcher = mainThreadDispatcher;
			_globals = globals;
			_currentTopActivity = currentTopActivity;
			_fragmentHost = fragmentHost;
		}

		public FragmentManager FragmentManager
		{
			// Looked up on every access, so transactions go to whichever activity is in front at
			// that moment.
			get { return _currentTopActivity.Activity.FragmentManager; }
		}

		public Fragment CurrentFragment
		{
			get { return _fragmentHost.CurrentFragment; }
			set { _fragmentHost.CurrentFragment = value; }
		}

		public override void Dispose()
		{
			if (Fragment != null)
			{
				var ft = FragmentManager.BeginTransaction();
				ft.Remove(Fragment);
				// The property is cleared before Commit; the transaction already holds the
				// fragment to remove.
				Fragment = null;

				ft.Commit();
			}

			base.Dispose();
		}

		public override void Show()
		{
			// An inactive page shows nothing and leaves the frame untouched.
			if (IsActive)
			{
				var ft = FragmentManager.BeginTransaction();

				if (Fragment == null)
				{
					// Fragment.Instantiate takes a class name, which FragmentName builds from the
					// view type.
					Fragment = Fragment.Instantiate(_globals.ApplicationContext, FragmentName(ViewType));
					FixupDataContext();

					ft.Replace(FrameLayoutId, Fragment);
				}
				else
				{
					// Re-synced on each Show in case the page's ViewModel changed since the
					// fragment was created.
					FixupDataContext();

					ft.Replace(FrameLayoutId, Fragment);
				}

				CurrentFragment = Fragment;

				ft.Commit();
			}

		}

		protected virtual void FixupDataContext()
		{
			var consumer = Fragment as IMvxDataConsumer;
			if (consumer == null)
				return;

			// Assigned only when different, so showing the same view model again does not rebind
			// it.
			if (consumer.DataContext != ViewModel)
				consumer.DataContext = ViewModel;
		}

		public static string FragmentName(Type fragmentType)
		{
			// The namespace is lowercased and the type name kept as is: a type FooView in
			// namespace A.B gives "a.b.FooView". A type with no namespace gives just "FooView".
			var baseName = fragmentType.Namespace ?? "";
			if (baseName.Length > 0)
			{
				baseName = baseName.ToLowerInvariant() + ".";
			}

			return baseName + fragmentType.Name;
		}

		public Fragment Fragment { get; set; }
	}
}
