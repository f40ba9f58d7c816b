/*
 * Sets up the dependency container and the start screen. Initialize runs a fixed series of
 * registration hooks and then starts on MainViewModel. Only the common and navigation services are
 * registered here. The other hooks are empty virtual methods that subclasses may override to
 * register their own services.
 */
using Client.Core.Portable.Classes;
using Client.Core.Portable.Interfaces;
using Client.UI.Portable.Classes;
using Client.UI.Portable.Interfaces;
using Client.UI.Portable.ViewModels;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

namespace Client.UI.Portable
{
	public class App : MvxApplication
	{
		public override void Initialize()
		{
			RegisterCommonServices();
			RegisterAppEnvironment();
			RegisterSecurityServices();
			RegisterBundleServices();
			RegisterConverters();
			RegisterDataProviders();
			RegisterNavigationServices();

			// Makes MainViewModel the first view model shown once registration is done.
			RegisterAppStart<MainViewModel>();
		}

		protected virtual void RegisterCommonServices()
		{
			// Lazy singletons are built on first resolve. As a result, every service that asks for
			// IAppState shares one cookie holder.
			Mvx.LazyConstructAndRegisterSingleton<IAppState, AppState>();
			Mvx.LazyConstructAndRegisterSingleton<IContentReaderResolver, ContentReaderResolver>();
		}

		protected virtual void RegisterAppEnvironment()
		{
		}

		protected virtual void RegisterSecurityServices()
		{
		}

		protected virtual void RegisterBundleServices()
		{
		}

		protected virtual void RegisterConverters()
		{
		}

		protected virtual void RegisterDataProviders()
		{
		}

		protected virtual void RegisterNavigationServices()
		{
			Mvx.LazyConstructAndRegisterSingleton<INavigator, Navigator>();
			Mvx.LazyConstructAndRegisterSingleton<IViewModelTypeResolver, ViewModelTypeResolver>();
			Mvx.LazyConstructAndRegisterSingleton<IContentViewModelTypeResolver, ContentViewModelTypeResolver>();
		}
	}
}
