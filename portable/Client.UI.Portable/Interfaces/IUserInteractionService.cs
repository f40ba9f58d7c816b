/*
 * Shows error messages, and dialogs that run a given task when confirmed.
 */
using System;
using System.Threading.Tasks;

namespace Client.UI.Portable.Interfaces
{
	public interface IUserInteractionService
	{
		void ShowErrorMessage(string text);

		void ShowDialog(string title, string text, Func<Task> yesTask);
	}
}
