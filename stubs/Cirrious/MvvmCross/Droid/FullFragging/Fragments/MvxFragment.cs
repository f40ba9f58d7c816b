// Stand-in for MvvmCross 3: fragment with a data context and binding inflation (inflater taken in OnCreateView).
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
	public class MvxFragment : Fragment, IMvxBindingContextOwner, IMvxDataConsumer
	{
		private readonly MvxSimpleLayoutInflater _inflater = new MvxSimpleLayoutInflater(null);

		public MvxFragment()
		{
			BindingContext = new MvxAndroidBindingContext(null, _inflater);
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

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			BindingContext.ClearAllBindings();
			_inflater.LayoutInflater = inflater ?? Activity.LayoutInflater;
			return base.OnCreateView(inflater, container, savedInstanceState);
		}

		public override void OnDestroy()
		{
			BindingContext.ClearAllBindings();
			base.OnDestroy();
		}
	}
}
