// Stand-in for MvvmCross 3: static IoC container and trace; emptied when the device resets.
using System;
using System.Collections.Concurrent;
using System.Linq;
using Cirrious.CrossCore.Platform;

namespace Cirrious.CrossCore
{
	public static class Mvx
	{
		private static readonly ConcurrentDictionary<Type, Func<object>> _factories = new();

		static Mvx()
		{
			Android.Host.Device.Resetting += _factories.Clear;
		}

		public static void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class
		{
			_factories[typeof(TInterface)] = () => theObject;
		}

		public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
		{
			var lazy = new Lazy<object>(IocConstruct<TType>);
			_factories[typeof(TInterface)] = () => lazy.Value;
		}

		public static bool CanResolve<T>() where T : class
		{
			return _factories.ContainsKey(typeof(T));
		}

		public static T Resolve<T>() where T : class
		{
			return (T)Resolve(typeof(T));
		}

		public static object Resolve(Type type)
		{
			// This throws InvalidOperationException, where MvvmCross throws its own
			// MvxIoCResolveException.
			return _factories.TryGetValue(type, out var factory) ? factory() : throw new InvalidOperationException("Failed to resolve type " + type.FullName);
		}

		public static bool TryResolve<T>(out T resolved) where T : class
		{
			resolved = _factories.TryGetValue(typeof(T), out var factory) ? (T)factory() : null;
			return resolved != null;
		}

		public static T IocConstruct<T>() where T : class
		{
			return (T)IocConstruct(typeof(T));
		}

		public static object IocConstruct(Type type)
		{
			var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
			return ctor.Invoke(ctor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
		}

		public static void Warning(string message, params object[] args)
		{
			if (TryResolve(out IMvxTrace trace))
			{
				trace.Trace("Warning", string.Format(message, args));
			}
		}
	}
}
