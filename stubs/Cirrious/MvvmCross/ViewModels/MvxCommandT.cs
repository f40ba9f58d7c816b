// Stand-in for MvvmCross 3: command with a typed parameter; Execute runs only when CanExecute.
using System;
using System.Windows.Input;

namespace Cirrious.MvvmCross.ViewModels
{
	public class MvxCommand<T> : ICommand
	{
		private readonly Action<T> _execute;
		private readonly Func<T, bool> _canExecute;

		public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
		{
			_execute = execute;
			_canExecute = canExecute;
		}

		/// <summary>
		/// Never raised here; MvvmCross's command raises it through RaiseCanExecuteChanged.
		/// </summary>
		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return _canExecute?.Invoke((T)(parameter ?? default(T))) ?? true;
		}

		public void Execute(object parameter)
		{
			if (CanExecute(parameter))
			{
				_execute((T)(parameter ?? default(T)));
			}
		}

		public void Execute()
		{
			Execute(null);
		}
	}
}
