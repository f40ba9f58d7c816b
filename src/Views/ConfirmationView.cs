/*
 * Yes/no dialog whose buttons start YesTask or NoTask on a pool thread. A missing NoTask is
 * replaced by an already completed task, but YesTask must be set before Yes is clicked.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;

namespace Client.UI.Android.Views
{
	public class ConfirmationView : DialogFragment
	{
		public string Title { get; set; }

		public string Text { get; set; }

		public Func<Task> YesTask { get; set; }

		public Func<Task> NoTask { get; set; }

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			return new AlertDialog.Builder(Activity)
				.SetTitle(Title)
				.SetMessage(Text)
				.SetPositiveButton(Resource.String.yes, (sender, e) => Task.Run(YesTask))
				.SetNegativeButton(Resource.String.no,
					(sender, e) => Task.Run(NoTask ?? (() => Task.CompletedTask)))
				.Create();
		}
	}
}
