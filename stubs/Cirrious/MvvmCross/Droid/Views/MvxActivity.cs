// Stand-in for MvvmCross 3: activity with a view model (taken from the presenter on create) and binding inflation.
using Android.App;
using Android.OS;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Droid.Views
{
	public class MvxActivity : Activity, IMvxBindingContextOwner, IMvxLayoutInflater
	{
		public MvxActivity()
		{
			BindingContext = new MvxAndroidBindingContext(this, this);
		}

		public IMvxBindingContext BindingContext { get; set; }

		public MvxViewModel ViewModel
		{
			get { return BindingContext.DataContext as MvxViewModel; }
			set { BindingContext.DataContext = value; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			ViewModel = MvxAndroidViewPresenter.Take(Intent) ?? ViewModel;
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
