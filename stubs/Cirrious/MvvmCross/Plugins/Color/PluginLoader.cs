// Stand-in for MvvmCross 3: Color plugin loader, run by the app's bootstrap at setup; it registers nothing.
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
