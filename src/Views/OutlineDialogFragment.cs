using Android.App;
using Android.Content;
using Android.OS;
using Com.Pelteno.Pdf;

namespace Client.UI.Android.Views
{
	public class OutlineDialogFragment : DialogFragment
	{
		private readonly OutlineItem[] _items;

		public OutlineDialogFragment(OutlineItem[] items)
		{
			_items = items;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			OutlineViewData.Get().Items = _items;
			StartActivityForResult(new Intent(Activity, typeof(OutlineView)), 1);
		}

		public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			TargetFragment?.OnActivityResult(TargetRequestCode, resultCode, data);
			Dismiss();
		}
	}
}
