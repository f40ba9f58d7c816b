// Stand-in for MvvmCross 3: the app object created by the setup.
namespace Cirrious.MvvmCross.ViewModels
{
	public interface IMvxApplication
	{
		void Initialize();
	}
}
