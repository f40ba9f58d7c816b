/*
 * Builds a page for a URI. It chooses a view model type from the app's own URIs first, and
 * otherwise from the MIME type guessed from the path. It then looks up the matching view type, and
 * constructs and starts the view model through the container. Show and Dispose are empty virtual
 * hooks.
 */
using System;
using Client.Core.Portable.Helpers;
using Client.UI.Portable.Interfaces;
using Client.UI.Portable.ViewModels;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Views;

namespace Client.UI.Portable.Classes
{
	public class Page : IPage
	{
		private readonly IViewModelTypeResolver _viewModelTypeResolver;
		private readonly IContentViewModelTypeResolver _contentViewModelTypeResolver;
		private readonly IMvxViewsContainer _viewsContainer;

		public Page(IViewModelTypeResolver viewModelTypeResolver,
			IContentViewModelTypeResolver contentViewModelTypeResolver, IMvxViewsContainer viewsContainer)
		{
			_viewModelTypeResolver = viewModelTypeResolver;
			_contentViewModelTypeResolver = contentViewModelTypeResolver;
			_viewsContainer = viewsContainer;
		}

		public PageViewModel ViewModel { get; private set; }

		public Type ViewType { get; private set; }

		public bool IsActive { get; set; }

		public bool IsShouldNotBeRemoved { get; set; }

		public virtual void Load(string uri, History history)
		{
			var viewModelType = _viewModelTypeResolver.Resolve(uri)
				?? _contentViewModelTypeResolver.Resolve(MimeTypeHelper.FromPath(uri));
			ViewType = _viewsContainer.GetViewType(viewModelType);
			// Constructing through the container lets view models such as CollectionViewModel
			// receive their services in the constructor.
			ViewModel = (PageViewModel)Mvx.IocConstruct(viewModelType);
			// Uri and History are set before Start, so the view model already has them when it
			// starts.
			ViewModel.Uri = uri;
			ViewModel.History = history;
			ViewModel.Start();
		}

		public virtual void Show()
		{
		}

		public virtual void Dispose()
		{
		}
	}
}
