// Stand-in for MvvmCross 3: inflates layouts as the layout inflater's factory, binding each view's MvxBind.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;
using Android.Util;
using Android.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Cirrious.MvvmCross.Binding.Droid.BindingContext
{
	public class MvxAndroidBindingContext : MvxBindingContext, IMvxAndroidBindingContext, LayoutInflater.IFactory
	{
		private readonly List<MvxBinding> _inflated = new();

		/// <summary>
		/// The context argument is ignored in this stub, unlike MvvmCross, which stores it.
		/// </summary>
		public MvxAndroidBindingContext(Context context, IMvxLayoutInflater layoutInflater, object dataContext = null)
		{
			LayoutInflater = layoutInflater;
			DataContext = dataContext;
		}

		public IMvxLayoutInflater LayoutInflater { get; }

		public virtual View BindingInflate(int resourceId, ViewGroup viewGroup)
		{
			lock (Device.UiLock)
			{
				var inflater = LayoutInflater.LayoutInflater.CloneInContext(LayoutInflater.LayoutInflater.Context);
				inflater.Factory = this;
				var view = inflater.Inflate(resourceId, viewGroup);
				var bindings = _inflated.ToArray();
				_inflated.Clear();
				Array.ForEach(bindings, RegisterBinding);
				return view;
			}
		}

		public View OnCreateView(string name, Context context, IAttributeSet attrs)
		{
			var view = LayoutInflater.LayoutInflater.CreateView(name, null, attrs);
			_inflated.AddRange(MvxBinding.Parse(view, attrs.GetAttributeValue(null, "MvxBind") ?? ""));
			return view;
		}
	}
}
