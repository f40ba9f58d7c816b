/*
 * On creation, starts OutlineView for a result with request code 1. It passes the returned result
 * to its target fragment under the target's own request code, then dismisses itself.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Com.Pelteno.Pdf;

namespace Client.UI.Android.Views
{
	public class OutlineDialogFragment : DialogFragment
	{
		public OutlineDialogFragment(OutlineItem[] items)
		{
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			StartActivityForResult(new Intent(Activity, typeof(OutlineView)), 1);
		}

		public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			if (TargetFragment != null)
			{
				TargetFragment.OnActivityResult(TargetRequestCode, resultCode, data);
			}
			Dismiss();
		}
	}
}
