/*
 * A titled group of collection items. Its open command forwards to the chosen item's own
 * OpenCommand.
 */
using System.Collections.ObjectModel;
using Cirrious.MvvmCross.ViewModels;

namespace Client.UI.Portable.ViewModels
{
	public class CollectionGroupViewModel
	{
		public CollectionGroupViewModel(string title)
		{
			// Items is observable, so removing an item after deletion updates any bound list.
			Items = new ObservableCollection<CollectionItemViewModel>();
			OpenCommand = new MvxCommand<CollectionItemViewModel>(item => item.OpenCommand.Execute());
			Title = title;
		}

		public string Title { get; private set; }

		public ObservableCollection<CollectionItemViewModel> Items { get; private set; }

		public MvxCommand<CollectionItemViewModel> OpenCommand { get; private set; }
	}
}
