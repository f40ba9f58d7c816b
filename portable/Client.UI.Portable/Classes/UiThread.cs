/*
 * Posts actions to the main thread through the MvvmCross dispatcher. Error messages go the same
 * way, so code on worker threads can reach the UI.
 */
using System;
using Client.UI.Portable.Interfaces;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;

namespace Client.UI.Portable.Classes
{
	public static class UiThread
	{
		public static void Run(Action action)
		{
			Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(action);
		}

		public static void ShowError(string text)
		{
			Run(() => Mvx.Resolve<IUserInteractionService>().ShowErrorMessage(text));
		}
	}
}
