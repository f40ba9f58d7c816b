/*
 * Fragment for pages without a view of their own; it inflates the empty page layout over a plain
 * PageViewModel.
 */
using Android.OS;
using Android.Views;
using Client.UI.Portable.ViewModels;

namespace Client.UI.Android.Views
{
	public class BlankView : PageView<PageViewModel>
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return base.OnCreateView(inflater, container, savedInstanceState, Resource.Layout.EmptyPageView);
		}
	}
}
