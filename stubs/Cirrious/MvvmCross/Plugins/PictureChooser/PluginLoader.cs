// Stand-in for MvvmCross 3: PictureChooser plugin loader (unused, loads nothing).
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
