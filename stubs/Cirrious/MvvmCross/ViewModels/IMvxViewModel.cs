// Stand-in for MvvmCross 3: a view model.
namespace Cirrious.MvvmCross.ViewModels
{
	public interface IMvxViewModel
	{
		void Start();
	}
}
