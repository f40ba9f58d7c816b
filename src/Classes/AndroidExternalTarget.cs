/*
 * Opens a URI outside the app by starting an Android VIEW intent from the current top activity.
 * The start goes through RunOnUiThread because callers may run on a pool thread.
 */
using Android.Content;
using Android.Net;
using Client.UI.Portable.Interfaces;
using Cirrious.CrossCore.Droid.Platform;

namespace Client.UI.Android.Classes
{
	public class AndroidExternalTarget : IExternalTarget
	{
		private readonly IMvxAndroidCurrentTopActivity _currentTopActivity;

		public AndroidExternalTarget(IMvxAndroidCurrentTopActivity currentTopActivity)
		{
			_currentTopActivity = currentTopActivity;
		}

		public void Open(string uri)
		{
			var activity = _currentTopActivity.Activity;
			activity.RunOnUiThread(() => activity.StartActivity(new Intent(Intent.ActionView, Uri.Parse(uri))));
		}
	}
}
