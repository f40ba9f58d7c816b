/*
 * Shows the collection in a list whose rows come from CollectionGroupAdapter, sharing this
 * fragment's binding context. On every resume it sets IsShouldNotBeRemoved on the current History
 * page.
 */
using Android.OS;
using Android.Views;
using Client.UI.Android.Classes.Adapters;
using Client.UI.Portable.ViewModels;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Client.UI.Android.Views
{
	public class CollectionView : PageView<CollectionViewModel>
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState, Resource.Layout.CollectionView);
			view.FindViewById<MvxListView>(Resource.Id.CollectionViewListView).Adapter =
				new CollectionGroupAdapter(Activity, (IMvxAndroidBindingContext)BindingContext);
			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			ViewModel.History.CurrentPage.IsShouldNotBeRemoved = true;
		}
	}
}
