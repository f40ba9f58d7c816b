// Stand-in for MvvmCross 3: Color plugin loader (unused, loads nothing).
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
