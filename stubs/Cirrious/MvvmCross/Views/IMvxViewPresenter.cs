// Stand-in for MvvmCross 3: shows the view of a view model.
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Views
{
	public interface IMvxViewPresenter
	{
		void Show(MvxViewModel viewModel);
	}
}
