using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Client.DataProviders.Portable.Interfaces;
using Portable.Localization;

namespace Client.UI.Portable.ViewModels
{
	public class CollectionViewModel : PageViewModel
	{
		private readonly ICollectionProvider _collectionProvider;
		private ObservableCollection<CollectionGroupViewModel> _groups = new ObservableCollection<CollectionGroupViewModel>();

		public CollectionViewModel(ICollectionProvider collectionProvider)
		{
			_collectionProvider = collectionProvider;
		}

		public ObservableCollection<CollectionGroupViewModel> Groups
		{
			get { return _groups; }
			private set
			{
				_groups = value;
				RaisePropertyChanged(() => Groups);
			}
		}

		public override void Start()
		{
			IsLoading = true;
			Task.Run(Load);
		}

		public override void Resume()
		{
			Start();
		}

		private async Task Load()
		{
			try
			{
				var group = new CollectionGroupViewModel(AppStrings.CollectionTitle);
				foreach (var name in await _collectionProvider.GetBundles())
				{
					group.Items.Add(new CollectionItemViewModel(name, group));
				}

				Groups = new ObservableCollection<CollectionGroupViewModel> { group };
				IsLoading = false;
			}
			catch (Exception ex)
			{
				HandleError(ex, ErrorMessages.AtCollectionLoading);
			}
		}
	}
}
