// Stand-in for MvvmCross 3: Color plugin loader (nothing of it is used, so it loads nothing).
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.Color
{
	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded()
		{
		}
	}
}
