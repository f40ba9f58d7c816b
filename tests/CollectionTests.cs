/*
 * Tests for the collection screen: bundles are listed by name, one can be opened, deletion asks
 * first, and binding is refused. xUnit builds a new instance per test, so the constructor gives
 * every test its own device folder holding bundles beta and alpha, written in that order. It then
 * launches the app signed in and waits until the cells read "alpha beta": the list is sorted, and
 * cell 0 is always alpha and cell 1 beta.
 */
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Webkit;
using Android.Widget;
using Client.UI.Android;
using Client.UI.Android.Classes;
using Client.UI.Android.Views;
using Xunit;

namespace Client.Tests
{
	public class CollectionTests
	{
		/// <summary>
		/// The bundles folder of this test's device folder, used to check whether an archive still
		/// exists on disk.
		/// </summary>
		private readonly string _bundles;

		public CollectionTests()
		{
			var folder = Host.NewFolder();
			_bundles = Host.Bundles(folder);
			foreach (var name in new[] { "beta", "alpha" })
			{
				Host.Bundle(_bundles, name, ("index.html", Encoding.UTF8.GetBytes("<p>" + name + " page</p>")));
			}
			Host.Launch(folder, true);
			Host.Wait(() => Titles() == "alpha beta");
		}

		private static CollectionItemView[] Cells()
		{
			return Host.Descendants<CollectionItemView>(Host.Page.View);
		}

		private static string Titles()
		{
			// The title of a cell is its first TextView.
			return string.Join(" ", Cells().Select(c => Host.Descendants<TextView>(c)[0].Text));
		}

		/// <summary>
		/// Clicks the cell's menu button and, when item is not 0, performs that menu item and
		/// asserts it was handled. With item 0 the menu is only returned for inspection. Holding
		/// UiLock keeps the UI from changing between the click and the read of Device.OpenPopup.
		/// </summary>
		private static Android.Views.IMenu Popup(int cell, int item = 0)
		{
			lock (Device.UiLock)
			{
				Cells()[cell].FindViewById(Resource.Id.CollectionItemOpenMenuImageView).PerformClick();
				var menu = Device.OpenPopup.Menu;
				if (item != 0)
				{
					Assert.True(menu.PerformIdentifierAction(item, 0));
				}
				return menu;
			}
		}

		private static AlertDialog Dialog()
		{
			// The dialog opened last, or null while none is open; it is cast to AlertDialog.
			return (AlertDialog)Device.TopDialogs().LastOrDefault();
		}

		[Fact]
		public void ListsTheBundlesAndOpensOne()
		{
			lock (Device.UiLock)
			{
				var grid = Host.Descendants<GridView>(Host.Page.View).Single();
				// Position 1 is beta, because the list is sorted.
				grid.PerformItemClick(grid.GetChildAt(1), 1, 1);
			}
			Host.Wait(() => Host.Page is HtmlView && Host.Descendants<WebView>(Host.Page.View).Single().PageText?.Contains("beta page") == true);
			// An opened bundle starts at <local host>/<bundle name>/index.html.
			Assert.Equal(AndroidUriHelper.LocalHostUriWithPort + "beta/index.html", Host.Descendants<WebView>(Host.Page.View).Single().Url);
		}

		[Fact]
		public void DeleteAsksAndOnlyYesRemovesTheBundle()
		{
			Popup(0, Resource.Id.CollectionItemMenuDelete);
			Host.Wait(() => Dialog() != null);
			// Negative means no: both titles and alpha.pelteno must remain.
			Dialog().GetButton((int)DialogButtonType.Negative).PerformClick();
			Assert.Equal("alpha beta", Titles());
			Assert.True(File.Exists(Path.Combine(_bundles, "alpha.pelteno")));

			Popup(0, Resource.Id.CollectionItemMenuDelete);
			Host.Wait(() => Dialog() != null);
			Dialog().GetButton((int)DialogButtonType.Positive).PerformClick();
			// Yes removes alpha from the list and from disk. Host.Wait is used because the removal
			// may finish after the click returns.
			Host.Wait(() => Titles() == "beta" && !File.Exists(Path.Combine(_bundles, "alpha.pelteno")));
		}

		[Fact]
		public void BindIsRefusedAndLeavesTheItemUnbound()
		{
			Popup(1, Resource.Id.CollectionItemMenuBind);
			// The API server answers every bind request with 403 and this message, so the dialog
			// shows the server's error text.
			Host.Wait(() => Dialog()?.Message == "The licence for this bundle cannot be granted to this device.");
			Dialog().GetButton((int)DialogButtonType.Positive).PerformClick();
			// The popup is reopened without choosing an item. Bind still visible and Unbind hidden
			// means the refusal left beta unbound.
			var menu = Popup(1);
			Assert.True(menu.FindItem(Resource.Id.CollectionItemMenuBind).IsVisible);
			Assert.False(menu.FindItem(Resource.Id.CollectionItemMenuUnbind).IsVisible);
		}
	}
}
