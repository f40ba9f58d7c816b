/*
 * Exposes the fragment currently shown, read by back handling and PDF search.
 */
using Android.App;

namespace Client.UI.Android.Classes
{
	public interface IFragmentHost
	{
		Fragment CurrentFragment { get; set; }
	}
}
