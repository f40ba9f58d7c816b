using System.Collections.ObjectModel;
using Cirrious.MvvmCross.ViewModels;

namespace Client.UI.Portable.ViewModels
{
	public class CollectionGroupViewModel
	{
		public CollectionGroupViewModel(string title)
		{
			Title = title;
		}

		public string Title { get; }

		public ObservableCollection<CollectionItemViewModel> Items { get; } = new ObservableCollection<CollectionItemViewModel>();

		public MvxCommand<CollectionItemViewModel> OpenCommand { get; } = new MvxCommand<CollectionItemViewModel>(item => item.OpenCommand.Execute());
	}
}
