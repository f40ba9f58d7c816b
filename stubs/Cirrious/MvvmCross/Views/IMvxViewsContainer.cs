// Stand-in for MvvmCross 3: map of view model types to view types.
using System;
using System.Collections.Generic;

namespace Cirrious.MvvmCross.Views
{
	public interface IMvxViewsContainer
	{
		void AddAll(IDictionary<Type, Type> viewModelViewLookup);
		Type GetViewType(Type viewModelType);
	}
}
