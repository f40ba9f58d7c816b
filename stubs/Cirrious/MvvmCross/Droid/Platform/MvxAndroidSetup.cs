// Stand-in for MvvmCross 3: the setup the app subclasses; fills IoC, loads plugins and converters, runs the app's Initialize.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Host;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Platform
{
	public abstract class MvxAndroidSetup : IMvxAndroidGlobals, IMvxAndroidCurrentTopActivity, IMvxMainThreadDispatcher
	{
		protected MvxAndroidSetup(Context applicationContext)
		{
			ApplicationContext = applicationContext;
		}

		public Context ApplicationContext { get; }

		public Activity Activity
		{
			get { return Device.TopActivity; }
		}

		/// <summary>
		/// The action runs at once on the calling thread while holding the UI lock; MvvmCross
		/// instead marshals it to the Android main thread.
		/// </summary>
		public bool RequestMainThreadAction(Action action)
		{
			lock (Device.UiLock)
			{
				action();
			}
			return true;
		}

		public virtual void Initialize()
		{
			Mvx.RegisterSingleton(CreateDebugTrace());
			Mvx.RegisterSingleton<IMvxAndroidGlobals>(this);
			Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(this);
			Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(this);
			var converters = new MvxValueConverterRegistry();
			Mvx.RegisterSingleton(converters);
			foreach (var type in GetViewAssemblies().SelectMany(a => a.GetTypes()).Where(t => !t.IsAbstract))
			{
				if (type.BaseType is { IsGenericType: true } b && b.GetGenericTypeDefinition() == typeof(MvxPluginBootstrapAction<>))
				{
					type.GetMethod("Run").Invoke(Activator.CreateInstance(type), null);
				}
				else if (type.Name.EndsWith("ValueConverter") && typeof(IMvxValueConverter).IsAssignableFrom(type))
				{
					converters[type.Name[..^14]] = (IMvxValueConverter)Activator.CreateInstance(type);
				}
			}
			Mvx.RegisterSingleton<IMvxViewsContainer>(new MvxViewsContainer());
			InitializeViewLookup();
			Mvx.RegisterSingleton<IMvxViewPresenter>(new MvxAndroidViewPresenter());
			CreateApp().Initialize();
		}

		protected abstract IMvxApplication CreateApp();

		protected virtual void InitializeViewLookup()
		{
		}

		protected virtual Assembly[] GetViewAssemblies()
		{
			return new[] { GetType().Assembly };
		}

		protected virtual Assembly[] GetViewModelAssemblies()
		{
			return new Assembly[0];
		}

		protected virtual IMvxTrace CreateDebugTrace()
		{
			return new MvxDebugTrace();
		}
	}
}
