// Stand-in for MvvmCross 3: app base; registers the start view model.
using Cirrious.CrossCore;

namespace Cirrious.MvvmCross.ViewModels
{
	public abstract class MvxApplication : IMvxApplication
	{
		public virtual void Initialize()
		{
		}

		protected void RegisterAppStart<TViewModel>() where TViewModel : class, IMvxViewModel
		{
			RegisterAppStart(new MvxAppStart<TViewModel>());
		}

		protected void RegisterAppStart(IMvxAppStart appStart)
		{
			Mvx.RegisterSingleton(appStart);
		}
	}
}
