/*
 * Shows the bundle collection as one group filled from the collection provider. The list is
 * reloaded whenever the page is resumed.
 */
using System.Collections.ObjectModel;
using Client.DataProviders.Portable.Interfaces;
using Portable.Localization;

namespace Client.UI.Portable.ViewModels
{
	public class CollectionViewModel : PageViewModel
	{
		private readonly ICollectionProvider _collectionProvider;
		private ObservableCollection<CollectionGroupViewModel> _groups =
			new ObservableCollection<CollectionGroupViewModel>();

		public CollectionViewModel(ICollectionProvider collectionProvider)
		{
			_collectionProvider = collectionProvider;
		}

		public ObservableCollection<CollectionGroupViewModel> Groups
		{
			get { return _groups; }
			private set { Set(ref _groups, value, () => Groups); }
		}

		public override void Start()
		{
			// Load receives the work and an error message for when loading fails.
			Load(async () =>
			{
				var group = new CollectionGroupViewModel(AppStrings.CollectionTitle);
				foreach (var name in await _collectionProvider.GetBundles())
				{
					group.Items.Add(new CollectionItemViewModel(name, group));
				}
				// The group is filled before it is assigned, so the view gets one complete
				// replacement rather than items arriving one by one.
				Groups = new ObservableCollection<CollectionGroupViewModel> { group };
			}, ErrorMessages.AtCollectionLoading);
		}

		public override void Resume()
		{
			// Resuming rebuilds the list, picking up bundles imported or deleted while the page
			// was away.
			Start();
		}
	}
}
