using System;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;

namespace Client.UI.Portable.Classes
{
	public static class UiThread
	{
		public static void Run(Action action)
		{
			IMvxMainThreadDispatcher dispatcher;
			if (Mvx.TryResolve(out dispatcher))
			{
				dispatcher.RequestMainThreadAction(action);
			}
			else
			{
				action();
			}
		}

		public static void ShowError(string text)
		{
			Run(() => Mvx.Resolve<Interfaces.IUserInteractionService>().ShowErrorMessage(text));
		}
	}
}
