/*
 * Feed fragment with two bound lists: the document's posts, and the thread of the selected post
 * shown through an adapter with a header.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Client.UI.Android.Classes.Adapters;
using Client.UI.Portable.ViewModels;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Client.UI.Android.Views
{
	public class FeedView : PageView<FeedViewModel>
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState, Resource.Layout.FeedView);
			var bindingContext = (IMvxAndroidBindingContext)BindingContext;
			view.FindViewById<MvxListView>(Resource.Id.FeedViewListView).Adapter =
				new FeedViewListAdapter(Activity, bindingContext);
			var threadListView = view.FindViewById<MvxListView>(Resource.Id.PostCommentsListView);
			threadListView.Adapter = new PostCommentsAdapterWithHeader(Activity, bindingContext);
			((ListView)threadListView).ItemClick += (sender, e) =>
			{
				// Row 0 of the thread list is the post itself, because ThreadItems puts it first.
				// Tapping that row closes the thread and returns to the post list.
				if (e.Position == 0)
				{
					ViewModel.ClosePostCommand.Execute();
				}
			};
			return view;
		}
	}
}
