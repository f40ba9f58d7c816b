/*
 * Message dialog with a title, text and an OK button whose empty handler leaves closing to the
 * dialog itself.
 */
using Android.App;
using Android.OS;

namespace Client.UI.Android.Views
{
	public class MessageView : DialogFragment
	{
		public string Title { get; set; }

		public string Text { get; set; }

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			return new AlertDialog.Builder(Activity)
				.SetTitle(Title)
				.SetMessage(Text)
				.SetPositiveButton(Resource.String.okay, (sender, e) => { })
				.Create();
		}
	}
}
