/*
 * Maps the login and collection URIs to their view models, ignoring trailing slashes and letter
 * case. Any other URI gives null.
 */
using System;
using Client.UI.Portable.Interfaces;
using Client.UI.Portable.ViewModels;

namespace Client.UI.Portable.Classes
{
	public class ViewModelTypeResolver : IViewModelTypeResolver
	{
		public Type Resolve(string uri)
		{
			uri = uri.TrimEnd('/').ToLowerInvariant();
			if (uri == MainViewModel.LoginUri)
			{
				return typeof(LoginViewModel);
			}
			return uri == MainViewModel.CollectionUri ? typeof(CollectionViewModel) : null;
		}
	}
}
