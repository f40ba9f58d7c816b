// Stand-in for MvvmCross 3: fragment with a data context and binding inflation (with its activity's inflater).
using Android.App;
using Android.OS;
using Android.Views;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Droid.FullFragging.Fragments
{
	public class MvxFragment : Fragment, IMvxBindingContextOwner, IMvxDataConsumer, IMvxLayoutInflater
	{
		public MvxFragment()
		{
			BindingContext = new MvxAndroidBindingContext(null, this);
		}

		public IMvxBindingContext BindingContext { get; set; }

		public LayoutInflater LayoutInflater
		{
			get { return Activity.LayoutInflater; }
		}

		public object DataContext
		{
			get { return BindingContext.DataContext; }
			set { BindingContext.DataContext = value; }
		}

		public MvxViewModel ViewModel
		{
			get { return DataContext as MvxViewModel; }
			set { DataContext = value; }
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			BindingContext.ClearAllBindings();
			return base.OnCreateView(inflater, container, savedInstanceState);
		}

		public override void OnDestroy()
		{
			BindingContext.ClearAllBindings();
			base.OnDestroy();
		}
	}
}
