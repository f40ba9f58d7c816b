// Stand-in for MvvmCross 3: PictureChooser plugin loader (nothing of it is used, so it loads nothing).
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
