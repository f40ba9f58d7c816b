/*
 * Supplies the item cells for the grid that CollectionGroupAdapter puts in each group row. It
 * replaces the default MvvmCross list item view with CollectionItemView, so each cell carries its
 * own popup menu.
 */
using Android.Content;
using Client.UI.Android.Views;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Client.UI.Android.Classes.Adapters
{
    public class CollectionItemAdapter : MvxAdapter
    {
        public CollectionItemAdapter(Context context)
            : base(context)
        {
        }

        public CollectionItemAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }

        protected override IMvxListItemView CreateBindableView(
            object dataContext, int templateId)
        {
            // The binding context's inflater is passed on, so the item template is inflated with
            // binding support for its data context.
            return new CollectionItemView(Context, BindingContext.LayoutInflater, dataContext, templateId);
        }
    }
}
