// Stand-in for MvvmCross 3: activity with a view model (taken from the presenter on create) and binding inflation.
using Android.App;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Views
{
	public class MvxActivity : Activity, IMvxBindingContextOwner, IMvxDataConsumer, IMvxLayoutInflater
	{
		public MvxActivity()
		{
			BindingContext = new MvxAndroidBindingContext(this, this);
		}

		public IMvxBindingContext BindingContext { get; set; }

		public object DataContext
		{
			get { return BindingContext.DataContext; }
			set { BindingContext.DataContext = value; }
		}

		public IMvxViewModel ViewModel
		{
			get { return DataContext as IMvxViewModel; }
			set { DataContext = value; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			IMvxViewPresenter presenter;
			var viewModel = Mvx.TryResolve(out presenter) && presenter is MvxAndroidViewPresenter ? ((MvxAndroidViewPresenter)presenter).Take(Intent) : null;
			if (viewModel != null)
			{
				ViewModel = viewModel;
			}
		}

		public override void SetContentView(int layoutResId)
		{
			SetContentView(this.BindingInflate(layoutResId, null));
		}

		protected override void OnDestroy()
		{
			BindingContext.ClearAllBindings();
			base.OnDestroy();
		}
	}
}
