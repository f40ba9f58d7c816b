/*
 * Helpers and tests for the open-file dialog, also used by the PDF tests. Open presses the menu
 * item and returns the dialog's list, Rows reads the row texts under the UI lock, and Pick taps a
 * row by its text and can then press Select. Docs writes a fixed tree of files under external
 * storage. The tests check which entries are listed and in what order, that Select is enabled only
 * for an openable file, and that a file deleted after listing gives an Error dialog naming it.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Widget;
using Client.UI.Android.Views;
using Xunit;
using Id = Client.UI.Android.Resource.Id;

namespace Client.Tests
{
	public class OpenFileTests
	{
		/// Shows the open-file dialog through the options menu; its list.
		internal static ListView Open()
		{
			Assert.True(Device.PressMenuItem(Id.GeneralMenuOpenFile));
			return (ListView)Device.TopDialogs().Last().ContentView.FindViewById(Id.OpenFileViewListView);
		}

		/// <summary>
		/// Gives the text of every TextView under the list in view order. Pick uses the index in
		/// this array as the list position, so each row must carry exactly one text.
		/// </summary>
		internal static string[] Rows(ListView list)
		{
			lock (Device.UiLock)
			{
				return Host.Descendants<TextView>(list).Select(t => t.Text).ToArray();
			}
		}

		/// Taps the row with that name, then Select when choose.
		internal static void Pick(ListView list, string name, bool choose = true)
		{
			// Rows takes the same lock again; C# locks are reentrant, so this nesting does not
			// block.
			lock (Device.UiLock)
			{
				var i = Array.IndexOf(Rows(list), name);
				// The row index serves as child index, position and id all at once.
				list.PerformItemClick(list.GetChildAt(i), i, i);
				if (choose)
				{
					Select().PerformClick();
				}
			}
		}

		private static Button Select()
		{
			return ((AlertDialog)Device.TopDialogs().Last()).GetButton((int)DialogButtonType.Positive);
		}

		/// <summary>
		/// CreateDirectory also makes docs itself and does nothing if the folders exist. Every file
		/// gets the same HTML text and is overwritten on each call.
		/// </summary>
		private static string Docs()
		{
			var docs = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "docs");
			Directory.CreateDirectory(Path.Combine(docs, "sub"));
			foreach (var name in new[] { ".hidden.pdf", "notes.txt", "sub/inner.pdf", "page.html", "book.pdf" })
			{
				File.WriteAllText(Path.Combine(docs, name), "<p>Page text</p>");
			}
			return docs;
		}

		[Fact]
		public void BrowsesAndOpensAnHtmlFileThenBackReturnsToTheCollection()
		{
			Host.Launch(signIn: true);
			Docs();
			var list = Open();
			Pick(list, "docs", false);
			// Folders come first, then files by name; .hidden.pdf and notes.txt are not listed.
			Assert.Equal(new[] { "sub", "book.pdf", "page.html" }, Rows(list));
			Assert.False(Select().Enabled);
			Pick(list, "page.html", false);
			Assert.True(Select().Enabled);
			// Picking a folder enters it, which disables Select again.
			Pick(list, "sub", false);
			Assert.Equal(new[] { "inner.pdf" }, Rows(list));
			Assert.False(Select().Enabled);
			// This button takes the list back up to docs, where page.html is picked and opened.
			Device.TopDialogs().Last().ContentView.FindViewById(Id.OpenFileViewButton).PerformClick();
			Pick(list, "page.html");
			Host.Wait(() => Host.Page is HtmlView);
			Assert.Contains("Page text", Host.Descendants<Android.Webkit.WebView>(Host.Page.View)[0].PageText);
			Device.Back();
			Host.Wait(() => Host.Page is CollectionView);
		}

		[Fact]
		public void AFileRemovedAfterListingShowsTheError()
		{
			Host.Launch();
			var docs = Docs();
			var list = Open();
			Pick(list, "docs", false);
			// The row stays listed after the file is gone, so picking it reaches the open step and
			// fails there.
			File.Delete(Path.Combine(docs, "book.pdf"));
			Pick(list, "book.pdf");
			Host.Wait(() => Device.TopDialogs().LastOrDefault() is AlertDialog d && d.Title == "Error" && d.Message.Contains("book.pdf"));
		}
	}
}
