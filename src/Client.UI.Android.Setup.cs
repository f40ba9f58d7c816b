/*
 * Configures MvvmCross for the Android client. It creates the app object, pairs each view model
 * with the Android view that shows it, and names the assemblies to scan: this Android assembly for
 * views and the portable App assembly for view models. The framework calls these overrides during
 * startup. The table built in InitializeViewLookup is added to the views container resolved from
 * the IoC container.
 */
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Client.UI.Android.Views;
using Client.UI.Portable;
using Client.UI.Portable.ViewModels;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Client.UI.Android
{
    public class Setup : MvxAndroidSetup
    {
        public Setup(Context applicationContext)
            : base(applicationContext)
        {
        }

        protected override IMvxApplication CreateApp()
        {
            return new AndroidApp();
        }

        protected override void InitializeViewLookup()
        {
            var viewsContainer = Mvx.Resolve<IMvxViewsContainer>();
            // ContentViewModel has no view of its own here; it is shown with BlankView, the same
            // view that BlankViewModel uses.
            var viewModelViewLookup = new Dictionary<System.Type, System.Type>
            {
                {typeof(MainViewModel), typeof(MainView)},

                {typeof(LoginViewModel), typeof(LoginView)},

                {typeof(CollectionViewModel), typeof(CollectionView)},

                {typeof(BlankViewModel), typeof(BlankView)},

                {typeof(PdfViewModel), typeof(PdfView)},

                {typeof(ContentViewModel), typeof(BlankView)},

                {typeof(HtmlViewModel), typeof(HtmlView)},

                {typeof(FeedViewModel), typeof(FeedView)},
            };

            viewsContainer.AddAll(viewModelViewLookup);
        }

        protected override Assembly[] GetViewAssemblies()
        {
            // typeof(AndroidApp).Assembly is this Android project's assembly, where the view types
            // mapped above live.
            return new[] { typeof(AndroidApp).Assembly };
        }

        protected override Assembly[] GetViewModelAssemblies()
        {
            return new[] { typeof(App).Assembly };
        }

        protected override IMvxTrace CreateDebugTrace()
        {
            return new MvxDebugTrace();
        }
    }
}
