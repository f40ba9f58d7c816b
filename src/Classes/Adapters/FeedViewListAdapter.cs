/*
 * List adapter for feed items. After MvvmCross inflates and binds each item view, it makes the
 * item's text links tappable and gives its nested comments list a PostCommentsAdapter that shares
 * the same binding context. Only view creation is hooked, so a recycled view keeps the setup it
 * received when it was first created.
 */
using Android.Content;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Client.UI.Android.Classes.Adapters
{
    internal class FeedViewListAdapter : MvxAdapter
    {
        public FeedViewListAdapter(Context context)
            : base(context)
        {
        }

        public FeedViewListAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }

        protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
        {
            var bindableView = base.CreateBindableView(dataContext, templateId);
            var view = bindableView as View;
            // Results that are not Android views are returned untouched.
            if (view != null)
            {
                var textView = view.FindViewById<TextView>(Resource.Id.ItemListFeedViewDataTextView);
                // LinkMovementMethod lets taps on link spans in the text trigger their click
                // handlers instead of being ignored.
                textView.MovementMethod = LinkMovementMethod.Instance;

                var commentsListView = view.FindViewById<MvxListView>(Resource.Id.ItemListFeedViewCommentsListView);

                // The nested list shares the parent's binding context, so comment bindings resolve
                // the same way as the feed item.
                commentsListView.Adapter = new PostCommentsAdapter(Context, BindingContext);
            }

            return bindableView;
        }
    }
}
