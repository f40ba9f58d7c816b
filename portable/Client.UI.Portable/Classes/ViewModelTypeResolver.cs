using System;
using Client.UI.Portable.Interfaces;
using Client.UI.Portable.ViewModels;

namespace Client.UI.Portable.Classes
{
	public class ViewModelTypeResolver : IViewModelTypeResolver
	{
		public Type Resolve(string uri)
		{
			switch (uri.TrimEnd('/').ToLowerInvariant())
			{
				case "pelteno:/login":
					return typeof(LoginViewModel);
				case "pelteno:/collection":
					return typeof(CollectionViewModel);
				default:
					return null;
			}
		}
	}
}
