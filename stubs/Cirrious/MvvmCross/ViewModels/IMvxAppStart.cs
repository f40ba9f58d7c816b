// Stand-in for MvvmCross 3: shows the first view model.
namespace Cirrious.MvvmCross.ViewModels
{
	public interface IMvxAppStart
	{
		void Start();
	}
}
