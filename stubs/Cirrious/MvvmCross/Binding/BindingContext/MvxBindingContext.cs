// Stand-in for MvvmCross 3: holds bindings and hands them the data context.
using System.Collections.Generic;
using Android.Host;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
	public class MvxBindingContext : IMvxBindingContext
	{
		private readonly List<MvxBinding> _bindings = new List<MvxBinding>();
		private object _dataContext;

		public MvxBindingContext(object dataContext = null)
		{
			_dataContext = dataContext;
		}

		public object DataContext
		{
			get { return _dataContext; }
			set
			{
				lock (Device.UiLock)
				{
					_dataContext = value;
					foreach (var binding in _bindings.ToArray())
					{
						binding.DataContext = value;
					}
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
				foreach (var binding in _bindings)
				{
					binding.Dispose();
				}
				_bindings.Clear();
			}
		}
	}
}
