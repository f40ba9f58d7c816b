// Stand-in for MvvmCross 3: PictureChooser plugin loader, run by the app's bootstrap at setup; it registers nothing.
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.PictureChooser
{
	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded()
		{
		}
	}
}
