/*
 * Builds the list rows for collection groups. The base MvvmCross adapter inflates and binds each
 * row. The row's nested grid then gets a CollectionItemAdapter that shares this adapter's context
 * and binding context, so the items inside a group are drawn through CollectionItemView.
 */
using Android.Content;
using Android.Views;
using Client.UI.Portable.ViewModels;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Client.UI.Android.Classes.Adapters
{
    public class CollectionGroupAdapter : MvxAdapter
    {
        public CollectionGroupAdapter(Context context)
            : base(context)
        {
        }

        public CollectionGroupAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }

        protected override IMvxListItemView CreateBindableView(
            object dataContext, int templateId)
        {
            IMvxListItemView bindableView = base.CreateBindableView(
                dataContext, templateId);

            // Only a row that is an Android View can hold the grid; any other bound view is
            // returned as it is.
            var view = bindableView as View;
            
// ReSharper disable once InvertIf
            if (view != null)
            {
                var gridView = view.FindViewById<MvxGridView>(Resource.Id.CollectionGroupGridView);
                // A new item adapter is made for each row view that is created, so grids in
                // different rows never share an adapter.
                gridView.Adapter = new CollectionItemAdapter(Context, BindingContext);
            }

            return bindableView;
        }
    }
}
