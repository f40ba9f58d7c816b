// Stand-in for MvvmCross 3: a bootstrap class in the app that loads plugin TLoader at setup.
namespace Cirrious.CrossCore.Plugins
{
	public class MvxPluginBootstrapAction<TLoader> where TLoader : IMvxPluginLoader, new()
	{
		public virtual void Run()
		{
			new TLoader().EnsureLoaded();
		}
	}
}
