/*
 * Configures the MvvmCross IoC container for the Android app by overriding the registration hooks
 * of the portable App. Most hooks call the base first and then add Android or standalone
 * implementations. Most services are lazily constructed singletons, so nothing is built until
 * first resolved. A few objects are built eagerly with IocConstruct and registered under two
 * interfaces, so both interfaces resolve to the same instance. The constructor raises the thread
 * pool minimums so bursts of background work get threads at once rather than waiting for the pool
 * to grow.
 */
using System;
using System.Threading;
using Android.App;
using Client.BundleServices.Portable.Interfaces;
using Client.Core.Android.Classes;
using Client.Core.Android.Classes.Cache.Database;
using Client.Core.Portable.Classes;
using Client.Core.Portable.Interfaces;
using Client.Core.Portable.Interfaces.Cache;
using Client.DataProviders.Portable.Interfaces;
using Client.Security.Portable.Interfaces;
using Client.Standalone.DataProviders.Portable.Classes;
using Client.Standalone.DataProviders.Portable.Interfaces;
using Client.UI.Android.Classes;
using Client.UI.Portable.Classes;
using Client.UI.Portable.Interfaces;
using Cirrious.MvvmCross.Plugins.Visibility;
using Java.Lang;
using Client.Security.Android.Classes.KeyProviders;
using Client.Security.Android.Classes.SoftwareKey;
using Client.UI.Android.Customization;
using Cirrious.CrossCore;
using Client.BundleServices.Android.Classes;
using Client.BundleServices.Portable.Classes;
using Client.Security.Portable.Providers;
using Client.Security.Android.Classes;

namespace Client.UI.Android
{
	/// <summary>
	/// LargeHeap asks Android to give this process a larger managed heap.
	/// </summary>
	[Application (LargeHeap = true)]
	public class AndroidApp : Client.UI.Portable.App
	{
		public AndroidApp ()
		{
			int workerThreads, completionPortThreads;
			// The current maximums are read first because SetMinThreads rejects a minimum above
			// the maximum. If the worker maximum were 10, the minimum becomes 10 rather than 16.
			ThreadPool.GetMaxThreads (out workerThreads, out completionPortThreads);
			ThreadPool.SetMinThreads (System.Math.Min (16, workerThreads), System.Math.Min (32, completionPortThreads));
		}

		protected override void RegisterBundleServices ()
		{
			base.RegisterBundleServices ();
			
			Mvx.LazyConstructAndRegisterSingleton<ILocalBundleSourceTypeResolver, LocalBundleSourceTypeResolver>();
			Mvx.LazyConstructAndRegisterSingleton<IBundleRequestConverter, BundleRequestConverter>();

			Mvx.LazyConstructAndRegisterSingleton<IBundleSourceFactory, StandaloneBundleSourceFactory>();
			Mvx.LazyConstructAndRegisterSingleton<Client.BundleServices.Portable.Interfaces.BundleDownload.IBundleDownloadSessionFactory, StandaloneBundleDownloadSessionFactory>();

			// Built eagerly so one manager backs both interfaces; two lazy registrations would
			// create two separate managers.
			var bundleManager = Mvx.IocConstruct<StandaloneBundleManager>();
			Mvx.RegisterSingleton<IBundleManager>(bundleManager);
			Mvx.RegisterSingleton<IStandaloneBundleManager>(bundleManager);
		}

		protected override void RegisterAppEnvironment ()
		{
			// Same pattern: IAppEnvironment and IStandaloneAppEnvironment resolve to one object.
			var appEnvironment = Mvx.IocConstruct<StandaloneAppEnvironment>();
			Mvx.RegisterSingleton<IAppEnvironment>(appEnvironment);
			Mvx.RegisterSingleton<IStandaloneAppEnvironment>(appEnvironment);
		}

	    protected override void RegisterCommonServices()
	    {
            base.RegisterCommonServices();
            Mvx.LazyConstructAndRegisterSingleton<IFileManager, FileManager>();
		    // One instance serves as both the credentials provider and the credentials manager.
		    var userCredentialsManager = Mvx.IocConstruct<UserCredentialsManager>();
		    Mvx.RegisterSingleton<IUserCredentialsProvider>(userCredentialsManager);
		    Mvx.RegisterSingleton<IUserCredentialsManager>(userCredentialsManager);
            Mvx.LazyConstructAndRegisterSingleton<IUserInteractionService, AndroidUserInteractionService>();
			// Cache services are registered here, after the common services, and the method is
			// virtual so a subclass can swap the cache implementations.
			RegisterCacheServices();
	    }

		protected override void RegisterSecurityServices ()
		{
			base.RegisterSecurityServices ();

			Mvx.LazyConstructAndRegisterSingleton<ICryptorFactory, CryptorFactory> ();
			Mvx.LazyConstructAndRegisterSingleton<IKeyProviderFactory, KeyProviderFactory> ();
			Mvx.LazyConstructAndRegisterSingleton<ISoftwareKeyServiceEnvironment, SoftwareKeyServiceEnvironment>();
		    Mvx.LazyConstructAndRegisterSingleton<ISoftwareKeyServiceFactory, SoftwareKeyServiceFactory>();
            Mvx.LazyConstructAndRegisterSingleton<IDeviceInfoProvider, DeviceInfoProvider>();
            Mvx.LazyConstructAndRegisterSingleton<IDemoMasterKeyProvider, DemoMasterKeyProvider>();
		}

		protected override void RegisterConverters()
		{
			base.RegisterConverters();

			Mvx.LazyConstructAndRegisterSingleton<ICollectionGroupFromCacheConverter, CollectionGroupFromCacheConverter>();
		}

		protected override void RegisterDataProviders()
		{
			// The REST API object is also the authorization provider, so both interfaces share its
			// state.
			var v10RestApiService = Mvx.IocConstruct<V10RestApi>();
			Mvx.RegisterSingleton<IV10RestApi>(v10RestApiService);
			Mvx.RegisterSingleton<IAuthorizationProvider>(v10RestApiService);

			Mvx.LazyConstructAndRegisterSingleton<ILeaseProvider, V10RestApiLeaseProvider>();
			Mvx.LazyConstructAndRegisterSingleton<IV10RestApiSoftwareKeyProvider, V10RestApiSoftwareKeyProvider>();
			Mvx.LazyConstructAndRegisterSingleton<IV10RestApiBundleProvider, V10RestApiBundleProvider>();
			Mvx.LazyConstructAndRegisterSingleton<ISocialProvider, V10RestApiSocialProvider>();

			Mvx.LazyConstructAndRegisterSingleton<ICollectionProvider, StandaloneCollectionProvider>();
			Mvx.LazyConstructAndRegisterSingleton<ILoginService, StandaloneLoginService>();

            Mvx.LazyConstructAndRegisterSingleton<ISiteAuthorizationProvider, AndroidSiteAuthorizationProvider>();
		}

		protected override void RegisterNavigationServices()
		{
			base.RegisterNavigationServices();

			Mvx.LazyConstructAndRegisterSingleton<IPageFactory, AndroidPageFactory>();
			Mvx.LazyConstructAndRegisterSingleton<IFragmentHost, Classes.FragmentHost>();
			// Registers a factory delegate rather than a History object, so each caller can build
			// a new AndroidHistory for a given tab.
			Mvx.RegisterSingleton<Func<ITab, History>>(tab => new AndroidHistory(tab));
			Mvx.LazyConstructAndRegisterSingleton<IExternalTarget, AndroidExternalTarget>();
		}

		protected virtual void RegisterCacheServices()
		{
			// Cache contexts come from the database-backed factory; image and bundle file caches
			// are registered alongside it.
			Mvx.LazyConstructAndRegisterSingleton<ICacheContextFactory, DbCacheContextFactory>();

			Mvx.LazyConstructAndRegisterSingleton<IImageFileCache, ImageFileCache>();
			Mvx.LazyConstructAndRegisterSingleton<IBundleFileCache, BundleFileCache>();
		}
	}
}
