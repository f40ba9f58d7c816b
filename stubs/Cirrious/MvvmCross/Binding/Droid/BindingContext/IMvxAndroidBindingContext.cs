// Stand-in for MvvmCross 3: binding context that inflates layouts with their MvxBind bindings.
using Android.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Cirrious.MvvmCross.Binding.Droid.BindingContext
{
	public interface IMvxAndroidBindingContext : IMvxBindingContext
	{
		IMvxLayoutInflater LayoutInflater { get; }
		View BindingInflate(int resourceId, ViewGroup viewGroup);
	}
}
