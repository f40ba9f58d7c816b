// Stand-in for MvvmCross 3: dictionary of view model types to view types.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Cirrious.MvvmCross.Views
{
	public class MvxViewsContainer : IMvxViewsContainer
	{
		private readonly ConcurrentDictionary<Type, Type> _views = new ConcurrentDictionary<Type, Type>();

		public void AddAll(IDictionary<Type, Type> viewModelViewLookup)
		{
			foreach (var pair in viewModelViewLookup)
			{
				_views[pair.Key] = pair.Value;
			}
		}

		public Type GetViewType(Type viewModelType)
		{
			return _views[viewModelType];
		}
	}
}
