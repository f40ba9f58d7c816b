/*
 * Base fragments for pages. The non-generic PageView inflates a bound layout by id, turns on the
 * options menu and retains the fragment instance across configuration changes. Subclasses reach it
 * through the layout-id overload of OnCreateView. The generic PageView adds a typed ViewModel
 * property. When the layout contains LoadingLayout, it binds that layout's visibility to the view
 * model's IsLoading through the Visibility converter.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Client.UI.Portable.ViewModels;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Cirrious.MvvmCross.ViewModels;

namespace Client.UI.Android.Views
{
    public class PageView : MvxFragment
    {
        protected virtual View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState, int layoutId)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            SetHasOptionsMenu(true);
            RetainInstance = true;
            // BindingInflate with a null root returns the layout bound to this fragment's view
            // model, without attaching it to the container.
            return this.BindingInflate(layoutId, null);
        }

        public MainView MainView
        {
            // Works only while the fragment is attached to a MainView activity; with any other
            // activity the cast throws.
            get { return (MainView)Activity; }
        }

        public virtual bool ShouldGoBack()
        {
            // Returns true by default; subclasses override it to give a different answer.
            return true;
        }
    }

    // ReSharper disable once InconsistentNaming
    public class PageView<TViewModel> : PageView
        where TViewModel : PageViewModel
    {
        private RelativeLayout _loadingLayout;

        protected override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState, int layoutId)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState, layoutId);
            // LoadingLayout is optional; layouts without it skip the loading binding.
            _loadingLayout = view.FindViewById<RelativeLayout>(Resource.Id.LoadingLayout);
            
// ReSharper disable once InvertIf
            if (_loadingLayout != null)
            {
                // The set is typed on PageView and PageViewModel, because IsLoading is read
                // through the base view model type.
                var bindingSet = this.CreateBindingSet<PageView, PageViewModel>();
                bindingSet.Bind(_loadingLayout)
                    .For(x => x.Visibility)
                    .To(x => x.IsLoading)
                    .WithConversion("Visibility");

                bindingSet.Apply();
            }

            return view;
        }

        public new TViewModel ViewModel
        {
            // The cast throws if the bound view model is not a TViewModel.
            get { return (TViewModel) base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}
