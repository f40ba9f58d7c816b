// Stand-in for MvvmCross 3: dictionary of view model types to view types.
using System;
using System.Collections.Generic;

namespace Cirrious.MvvmCross.Views
{
	public class MvxViewsContainer : IMvxViewsContainer
	{
		private readonly Dictionary<Type, Type> _views = new();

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
