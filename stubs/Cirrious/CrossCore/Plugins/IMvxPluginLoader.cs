// Stand-in for MvvmCross 3: loads a plugin.
namespace Cirrious.CrossCore.Plugins
{
	public interface IMvxPluginLoader
	{
		void EnsureLoaded();
	}
}
