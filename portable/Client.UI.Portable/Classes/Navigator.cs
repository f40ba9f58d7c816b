/*
 * Opens URIs in the app's single tab. External targets and unknown schemes go to the external
 * opener. Bundle files are imported first. Everything else becomes a new page that is loaded and
 * pushed onto the tab's history. Errors are shown to the user and never escape.
 */
using System;
using System.Threading.Tasks;
using Client.Standalone.DataProviders.Portable.Interfaces;
using Client.UI.Portable.Enums;
using Client.UI.Portable.Interfaces;
using Cirrious.CrossCore;
using Portable.Localization;

namespace Client.UI.Portable.Classes
{
	public class Navigator : INavigator
	{
		/// <summary>
		/// The tab is built when the navigator is built, with its history made by the factory that
		/// is registered in the container.
		/// </summary>
		private readonly ITab _tab = new Tab(Mvx.Resolve<Func<ITab, History>>());

		public ITab Tab { get { return _tab; } }

		public async Task Navigate(string uri, Target target = Target.Self)
		{
			try
			{
				var scheme = uri.Split(':')[0].ToLowerInvariant();
				if (target == Target.External || scheme != "file" && scheme != "azbundle" && scheme != "pelteno")
				{
					Mvx.Resolve<IExternalTarget>().Open(uri);
					return;
				}

				var path = new Uri(uri).LocalPath;
				// Opening a local .pelteno file copies it into the bundles folder and navigates to
				// its start page instead.
				if (scheme == "file" && path.EndsWith(".pelteno", StringComparison.OrdinalIgnoreCase))
				{
					uri = await Mvx.Resolve<IStandaloneBundleManager>().Import(path);
				}
				else if (scheme == "azbundle" && !path.Trim('/').Contains('/'))
				{
					uri = "azbundle:///" + uri.Substring(9).Trim('/') + "/index.html";
				}

				var page = Mvx.Resolve<IPageFactory>().Create();
				// The page is loaded before it is pushed, so History shows a page whose view model
				// has already started.
				page.Load(uri, Tab.History);
				Tab.History.Push(page);
			}
			catch (Exception ex)
			{
				UiThread.ShowError(ErrorMessages.AtNavigation + ": " + ex.Message);
			}
		}
	}
}
