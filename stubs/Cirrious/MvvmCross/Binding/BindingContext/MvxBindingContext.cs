// Stand-in for MvvmCross 3: holds bindings and hands them the data context.
using System;
using System.Collections.Generic;
using Android.Host;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
	public class MvxBindingContext : IMvxBindingContext
	{
		private readonly List<MvxBinding> _bindings = new();
		private object _dataContext;

		public object DataContext
		{
			get { return _dataContext; }
			set
			{
				lock (Device.UiLock)
				{
					_dataContext = value;
					Array.ForEach(_bindings.ToArray(), b => b.DataContext = value);
				}
			}
		}

		public void RegisterBinding(MvxBinding binding)
		{
			lock (Device.UiLock)
			{
				_bindings.Add(binding);
				binding.DataContext = _dataContext;
			}
		}

		public void ClearAllBindings()
		{
			lock (Device.UiLock)
			{
				_bindings.ForEach(b => b.Dispose());
				_bindings.Clear();
			}
		}
	}
}
