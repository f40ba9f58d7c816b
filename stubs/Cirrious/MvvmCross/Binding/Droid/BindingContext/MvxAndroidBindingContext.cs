// Stand-in for MvvmCross 3: inflates layouts as the layout inflater's factory, binding each view's MvxBind.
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
		private readonly List<MvxBinding> _inflated = new List<MvxBinding>();
		private LayoutInflater _inflater;

		public MvxAndroidBindingContext(Context context, IMvxLayoutInflater layoutInflater, object dataContext = null)
			: base(dataContext)
		{
			LayoutInflater = layoutInflater;
		}

		public IMvxLayoutInflater LayoutInflater { get; private set; }

		public virtual View BindingInflate(int resourceId, ViewGroup viewGroup)
		{
			lock (Device.UiLock)
			{
				var outer = _inflater;
				var inflater = LayoutInflater.LayoutInflater;
				_inflater = inflater.CloneInContext(inflater.Context);
				_inflater.Factory = this;
				var view = _inflater.Inflate(resourceId, viewGroup);
				_inflater = outer;
				var bindings = _inflated.ToArray();
				_inflated.Clear();
				foreach (var binding in bindings)
				{
					RegisterBinding(binding);
				}
				return view;
			}
		}

		public View OnCreateView(string name, Context context, IAttributeSet attrs)
		{
			var view = _inflater.CreateView(name, null, attrs);
			var bind = attrs.GetAttributeValue(null, "MvxBind");
			if (bind != null)
			{
				_inflated.AddRange(MvxBinding.Parse(view, bind));
			}
			return view;
		}
	}
}
