// Stand-in for MvvmCross 3: app base; registers the start view model.
using Cirrious.CrossCore;

namespace Cirrious.MvvmCross.ViewModels
{
	public abstract class MvxApplication : IMvxApplication
	{
		public virtual void Initialize()
		{
		}

		protected void RegisterAppStart<TViewModel>() where TViewModel : MvxViewModel
		{
			Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
		}
	}
}
