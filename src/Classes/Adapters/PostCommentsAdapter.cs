/*
 * Adapter for a post's comment list. When MvvmCross first creates a comment view, the adapter
 * switches its text view to LinkMovementMethod so links inside comments respond to taps.
 * FeedViewListAdapter uses it for each feed item's nested comments list.
 */
using Android.Content;
using Android.Text.Method;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Client.UI.Android.Classes.Adapters
{
    internal class PostCommentsAdapter : MvxAdapter
    {
        public PostCommentsAdapter(Context context): base(context)
        {
        }

        public PostCommentsAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
        {
            var bindableView = base.CreateBindableView(dataContext, templateId);
            // Fully qualified because inside the Client.UI.Android namespace a bare "Android"
            // would resolve to that namespace.
            var view = bindableView as global::Android.Views.View;
            if (view != null)
            {
                var textView = view.FindViewById<TextView>(Resource.Id.ItemListPostCommentDataTextView);
                // The item layout must contain this id; otherwise FindViewById returns null and
                // the assignment throws.
                textView.MovementMethod = LinkMovementMethod.Instance;
            }

            return bindableView;
        }
    }
}
