/*
 * Comment adapter whose first row uses a header layout while every other row uses the adapter's
 * normal item template. The header row still binds to the first item in ItemsSource. Like
 * PostCommentsAdapter, it makes comment links tappable when each view is created.
 */
using System.Diagnostics;
using Android.Content;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Client.UI.Android.Customization;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Client.UI.Android.Classes.Adapters
{
    internal class PostCommentsAdapterWithHeader : MvxAdapter
    {
        public PostCommentsAdapterWithHeader(Context context): base(context)
        {
        }

        public PostCommentsAdapterWithHeader(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        protected override View GetView(int position, View convertView, ViewGroup parent, int templateId)
        {
            // With no source bound, it logs a trace message and returns no view instead of failing
            // in GetRawItem.
            if (ItemsSource == null)
            {
                Trace.WriteLine("GetView called when ItemsSource is null");
                return null;
            }

            var item = GetRawItem(position);

            if (0 == position)
            {
                // Only position 0 swaps templates; the chosen template goes to GetBindableView,
                // which creates or reuses the view for it.
                templateId = Resource.Layout.PostCommentsListHeaderView;
            }

            return GetBindableView(convertView, item, templateId);
        }

        protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
        {
            var bindableView = base.CreateBindableView(dataContext, templateId);
            var view = bindableView as View;
            if (view != null)
            {
                // CreateBindableView also runs for the header template, so the header layout needs
                // a text view with this id too.
                var textView = view.FindViewById<TextView>(Resource.Id.ItemListPostCommentDataTextView);
                textView.MovementMethod = LinkMovementMethod.Instance;
            }

            return bindableView;
        }
    }
}
