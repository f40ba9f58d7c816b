// Stand-in for MvvmCross 3: command from an action and an optional can-execute test.
using System;

namespace Cirrious.MvvmCross.ViewModels
{
	public class MvxCommand : MvxCommand<object>
	{
		public MvxCommand(Action execute, Func<bool> canExecute = null)
			: base(p => execute(), canExecute == null ? null : p => canExecute())
		{
		}
	}
}
