using System;
using System.Threading.Tasks;
using Android.App;
using Client.UI.Portable.Interfaces;
using Cirrious.CrossCore.Droid.Platform;
using Client.UI.Android.Views;
using Portable.Localization;

namespace Client.UI.Android.Classes
{
	/// <summary>
	/// Shows info, error and confirmation dialogs as dialog fragments on whichever activity is
	/// currently on top. Info and error messages go through ShowMessage with a fixed localized
	/// title. Confirmations pass yes and no callbacks to ConfirmationView, and the three-argument
	/// overload passes no "no" callback. The tags identify the dialogs in the fragment manager.
	/// </summary>
	public class AndroidUserInteractionService : IUserInteractionService
	{
		private readonly IMvxAndroidCurrentTopActivity _currentTopActivity;

		public String MessageTag = "MessageView";

		public String ConfirmationTag = "ConfirmationView";

		public AndroidUserInteractionService(IMvxAndroidCurrentTopActivity currentTopActivity)
		{
			_currentTopActivity = currentTopActivity;
		}

		public void ShowInfoMessage(string text)
		{
			ShowMessage(AppStrings.InformationTitle, text);
		}

		public void ShowErrorMessage(string text)
		{
			ShowMessage(ErrorMessages.Title, text);	
		}

		public void ShowMessage(string title, string text)
		{
			var dialog = new MessageView { Title = title, Text = text };
			// Looked up at call time, so the dialog attaches to the activity in front when it is
			// shown.
			dialog.Show(_currentTopActivity.Activity.FragmentManager, MessageTag);
		}

		public void ShowDialog(string title, string text, Func<Task> yesTask, Func<Task> noTask)
		{
			var dialog = new ConfirmationView { YesTask = yesTask, NoTask = noTask, Title = title, Text = text };
			// Shown through a fresh transaction, which DialogFragment.Show adds the dialog to and
			// commits.
			dialog.Show(_currentTopActivity.Activity.FragmentManager.BeginTransaction(), ConfirmationTag);
		}

		public void ShowDialog(string title, string text, Func<Task> yesTask)
		{
			// Passes null as the "no" callback.
			ShowDialog(title, text, yesTask, null);
		}
	}
}
