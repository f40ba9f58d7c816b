// Stand-in for MvvmCross 3: a command with parameterless calls.
using System.Windows.Input;

namespace Cirrious.MvvmCross.ViewModels
{
	public interface IMvxCommand : ICommand
	{
		void RaiseCanExecuteChanged();
		void Execute();
		bool CanExecute();
	}
}
