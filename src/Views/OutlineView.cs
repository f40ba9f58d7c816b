using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Droid.Views;
using Client.UI.Android.Classes.Adapters;
using Client.UI.Android.Customization;
using Com.Pelteno.Pdf;

namespace Client.UI.Android.Views
{
	/// <summary>
	/// NoHistory removes the screen from the back stack once the user leaves it.
	/// </summary>
	[Activity(NoHistory = true, Theme = "@android:style/Theme.Light.NoTitleBar")]
	public class OutlineView : MvxActivity, AdapterView.IOnItemClickListener
	{
		private OutlineItem[] _items;
		private ListView _list;

		protected override void OnCreate(Bundle savedInstanceState) 
		{
			base.OnCreate (savedInstanceState);

			_list = new ListView (this);
			SetContentView (_list);
			// Items and the scroll position are shared through OutlineViewData rather than passed
			// in the intent.
			_items = OutlineViewData.Get ().Items;
			_list.Adapter = new OutlineAdapter (this, _items);
			_list.SetSelection (OutlineViewData.Get ().Position);
			_list.DividerHeight = 0; 
			_list.OnItemClickListener = this;

			// If the task is finished by Android or back button pressed, negative result is returned
			SetResult (Result.Canceled);
		}

		public void OnItemClick (AdapterView parent, View view, int position, long id) 
		{
			// The first visible row is stored so the list can be reopened at the same scroll
			// position.
			OutlineViewData.Get ().Position = _list.FirstVisiblePosition;

			// If an item is clicked, the result is positive and the next pdf page or url can be shown
			var result = new Intent ();
			// A page of -1 means the entry has no page, so its link is returned instead; with
			// neither, an OK result carries no extra.
			if (_items [position].Page != -1) {
				result.PutExtra ("PAGE", _items [position].Page);
			} else if (_items [position].Link != null) {
				result.PutExtra ("LINK", _items [position].Link);
			}
			SetResult (Result.Ok, result);
			Finish ();
		}
	}
}
