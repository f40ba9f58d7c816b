// Stand-in for MvvmCross 3: this.BindingInflate(layoutId, parent) on activities, fragments and list items.
using Android.Views;
using Cirrious.MvvmCross.Binding.BindingContext;

namespace Cirrious.MvvmCross.Binding.Droid.BindingContext
{
	public static class MvxAndroidBindingContextHelpers
	{
		public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
		{
			return ((IMvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup);
		}
	}
}
