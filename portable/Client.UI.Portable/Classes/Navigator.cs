using System;
using System.Threading.Tasks;
using Client.Core.Portable.Helpers;
using Client.Standalone.DataProviders.Portable.Interfaces;
using Client.UI.Portable.Enums;
using Client.UI.Portable.Interfaces;
using Cirrious.CrossCore;
using Portable.Localization;

namespace Client.UI.Portable.Classes
{
	public class Navigator : INavigator
	{
		private const string BundlePrefix = "azbundle:///";

		public Navigator()
		{
			Tab = new Tab(Mvx.Resolve<Func<ITab, History>>());
		}

		public ITab Tab { get; private set; }

		public async Task Navigate(string uri, Target target = Target.Self)
		{
			try
			{
				var colon = uri.IndexOf(':');
				var scheme = colon > 0 ? uri.Substring(0, colon).ToLowerInvariant() : "";
				if (target == Target.External || (scheme != "file" && scheme != "azbundle" && scheme != "pelteno"))
				{
					Mvx.Resolve<IExternalTarget>().Open(uri);
					return;
				}

				if (scheme == "file" && MimeTypeHelper.FromPath(uri) == "application/x-pelteno")
				{
					uri = await Mvx.Resolve<IStandaloneBundleManager>().Import(new Uri(uri).LocalPath);
				}
				else if (scheme == "azbundle")
				{
					var path = uri.Substring(colon + 1).Trim('/');
					if (!path.Contains("/"))
					{
						uri = BundlePrefix + path + "/index.html";
					}
				}

				var page = Mvx.Resolve<IPageFactory>().Create();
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
