// Stand-in for MvvmCross 3: view model base; Start runs after construction, before its view exists.
namespace Cirrious.MvvmCross.ViewModels
{
	public abstract class MvxViewModel : MvxNotifyPropertyChanged
	{
		public virtual void Start()
		{
		}
	}
}
