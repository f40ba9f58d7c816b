using System;
using System.Threading.Tasks;

namespace Client.UI.Portable.Interfaces
{
	public interface IUserInteractionService
	{
		void ShowInfoMessage(string text);

		void ShowErrorMessage(string text);

		void ShowMessage(string title, string text);

		void ShowDialog(string title, string text, Func<Task> yesTask, Func<Task> noTask);

		void ShowDialog(string title, string text, Func<Task> yesTask);
	}
}
