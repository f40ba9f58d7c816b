// Stand-in for MvvmCross 3: Visibility plugin; registers the "Visibility" value converter.
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.Visibility
{
	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded()
		{
			Mvx.Resolve<MvxValueConverterRegistry>()["Visibility"] = new MvxVisibilityValueConverter();
		}
	}
}
