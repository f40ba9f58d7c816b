/*
 * Holds the fragment currently shown. It is registered as a singleton, so every AndroidPage reads
 * and writes the same value.
 */
using Android.App;

namespace Client.UI.Android.Classes
{
	public class FragmentHost : IFragmentHost
	{
		public Fragment CurrentFragment { get; set; }
	}
}
