// Stand-in for MvvmCross 3: static IoC container and trace; emptied when the device resets.
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore.Platform;

namespace Cirrious.CrossCore
{
	public static class Mvx
	{
		private static readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();

		static Mvx()
		{
			Android.Host.Device.Resetting += () =>
			{
				lock (_factories)
				{
					_factories.Clear();
				}
			};
		}

		private static T Lock<T>(Func<T> func)
		{
			lock (_factories)
			{
				return func();
			}
		}

		private static void Register(Type type, Func<object> factory)
		{
			Lock(() => _factories[type] = factory);
		}

		private static void RegisterLazy(Type type, Func<object> create)
		{
			var lazy = new Lazy<object>(create);
			Register(type, () => lazy.Value);
		}

		public static void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class
		{
			Register(typeof(TInterface), () => theObject);
		}

		public static void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class
		{
			RegisterLazy(typeof(TInterface), theConstructor);
		}

		public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
		{
			RegisterLazy(typeof(TInterface), () => IocConstruct(typeof(TType)));
		}

		public static void ConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
		{
			RegisterSingleton<TInterface>(IocConstruct<TType>());
		}

		public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
		{
			Register(typeof(TInterface), () => IocConstruct(typeof(TType)));
		}

		public static bool CanResolve<T>() where T : class
		{
			return Lock(() => _factories.ContainsKey(typeof(T)));
		}

		public static T Resolve<T>() where T : class
		{
			return (T)Resolve(typeof(T));
		}

		public static object Resolve(Type type)
		{
			object result;
			if (!TryResolve(type, out result))
			{
				throw new InvalidOperationException("Failed to resolve type " + type.FullName);
			}
			return result;
		}

		public static bool TryResolve<T>(out T resolved) where T : class
		{
			object result;
			TryResolve(typeof(T), out result);
			resolved = (T)result;
			return result != null;
		}

		public static bool TryResolve(Type type, out object resolved)
		{
			Func<object> factory = null;
			Lock(() => _factories.TryGetValue(type, out factory));
			resolved = factory == null ? null : factory();
			return factory != null;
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

		public static void Trace(string message, params object[] args)
		{
			Write("Diagnostic", message, args);
		}

		public static void Warning(string message, params object[] args)
		{
			Write("Warning", message, args);
		}

		public static void Error(string message, params object[] args)
		{
			Write("Error", message, args);
		}

		private static void Write(string level, string message, object[] args)
		{
			IMvxTrace trace;
			if (TryResolve(out trace))
			{
				trace.Trace(level, args.Length == 0 ? message : string.Format(message, args));
			}
		}
	}
}
