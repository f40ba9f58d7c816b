// Stand-in for MvvmCross 3: constructs the start view model from IoC, calls Start and shows its view.
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.ViewModels
{
	public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : MvxViewModel
	{
		public void Start()
		{
			var viewModel = Mvx.IocConstruct<TViewModel>();
			viewModel.Start();
			Mvx.Resolve<IMvxViewPresenter>().Show(viewModel);
		}
	}
}
