/*
 * Declares empty bootstrap classes that MvvmCross's Android setup discovers by type and uses to
 * load the Visibility, Color and PictureChooser plugins through their PluginLoader types. All
 * behaviour comes from the generic base.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Visibility;
using Cirrious.MvvmCross.Plugins.Color;
using Cirrious.MvvmCross.Plugins.PictureChooser;
using Client.UI.Portable.Interfaces;

namespace Client.UI.Android.Bootstrap
{
    public class VisibilityPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Visibility.PluginLoader>
    {
    }

	public class ColorPluginBootstrap
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Color.PluginLoader>
	{
	}

	public class PictureChooserPluginBootstrap
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.PictureChooser.PluginLoader>
	{
	}
}
