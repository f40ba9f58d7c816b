/*
 * Tests that open a .pelteno bundle (a zip archive) in the app. They cover following links inside
 * it, opening its PDF and other entries, the progress bar, and the local HTTP server that serves
 * the entries. Bundle writes one fixed archive: two HTML pages, a one-page PDF built with PdfPig,
 * the 100-byte Pic and a text note. OpenIndex takes the path a user takes: it launches the app,
 * writes the archive to external storage, picks it in the open-file dialog and hands back the
 * WebView once it shows "Index". The server test skips the dialog and writes the archive straight
 * into the bundles folder.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Host;
using Android.Views;
using Android.Webkit;
using Client.UI.Android.Classes;
using Client.UI.Android.Views;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace Client.Tests
{
	public class BundleTests
	{
		/// <summary>
		/// Each byte equals its own offset (Pic[37] is 37), so a range answer can be checked
		/// against a plain slice of this array.
		/// </summary>
		private static readonly byte[] Pic = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();

		/// Writes the bundle b.pelteno into the folder.
		private static void Bundle(string folder)
		{
			var builder = new PdfDocumentBuilder();
			var font = builder.AddStandard14Font(Standard14Font.Helvetica);
			// A single 300×400 page with one line of text, so the reader shows exactly page 1 when
			// book.pdf is followed.
			builder.AddPage(300, 400).AddText("hi", 12, new PdfPoint(20, 360), font);
			// index.html links to page2.html and book.pdf and embeds pic.png. note.txt is neither
			// HTML nor PDF; the first test follows it last and expects a BlankView.
			Host.Bundle(folder, "b",
				("index.html", "<p>Index</p><a href=\"page2.html\">2</a><a href=\"book.pdf\">b</a><img src=\"pic.png\">"u8.ToArray()),
				("page2.html", "<p>Second</p>"u8.ToArray()), ("book.pdf", builder.Build()), ("pic.png", Pic), ("note.txt", "n"u8.ToArray()));
		}

		/// Launches the app, chooses b.pelteno in the open-file dialog and waits for its index page.
		private static WebView OpenIndex()
		{
			Host.Launch();
			// The archive goes to the external storage root, not the bundles folder, so the first
			// test can check that choosing it copies it into the app's bundles folder.
			Bundle(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath);
			OpenFileTests.Pick(OpenFileTests.Open(), "b.pelteno");
			WebView web = null;
			// The lambda stores the WebView it inspects into web, so the caller gets the instance
			// from the poll that passed.
			Host.Wait(() => Host.Page is HtmlView && (web = Host.Descendants<WebView>(Host.Page.View)[0]).PageText.Contains("Index"));
			return web;
		}

		[Fact]
		public void ABundleChosenInTheDialogIsCopiedAndOpensAtIndexWithItsLinks()
		{
			var web = OpenIndex();
			Assert.True(File.Exists(Path.Combine(Host.Bundles(Device.Folder), "b.pelteno")));
			web.FollowLink("missing.html");
			Assert.StartsWith("Ошибка при открытии: azbundle:///b/missing.html", web.PageText);
			Device.Back();
			Assert.Contains("Index", web.PageText);
			web.FollowLink("page2.html");
			Assert.Contains("Second", web.PageText);
			web.FollowLink("book.pdf");
			// The screen dump numbers pages from 1, so "page 1" is the PDF's first page.
			Host.Wait(() => Device.Screen().Contains("PeltenoPDFPageView page 1"));
			Device.Back();
			// The WebView is looked up again instead of reusing web, so the check holds even if
			// returning from the reader builds a new view.
			Host.Wait(() => Host.Page is HtmlView && Host.Descendants<WebView>(Host.Page.View)[0].PageText.Contains("Second"));
			Host.Descendants<WebView>(Host.Page.View)[0].FollowLink("note.txt");
			Host.Wait(() => Host.Page is BlankView);
		}

		[Fact]
		public void TheProgressBarIsGoneOnceAPageHasLoaded()
		{
			var web = OpenIndex();
			// The bar must already be Gone after the first load and stay Gone after a second one.
			// The checks run without Host.Wait, so they rely on FollowLink having finished loading
			// when it returns.
			var bar = Host.Page.View.FindViewById(Client.UI.Android.Resource.Id.HtmlViewProgressBar);
			Assert.Equal(ViewStates.Gone, bar.Visibility);
			web.FollowLink("page2.html");
			Assert.Contains("Second", web.PageText);
			Assert.Equal(ViewStates.Gone, bar.Visibility);
		}

		[Fact]
		public async Task TheLocalServerGivesEntriesWholeAndByRange()
		{
			// Host.Launch returns the device folder, and the archive is written straight into its
			// bundles folder, so no dialog is involved.
			Bundle(Host.Bundles(Host.Launch()));
			using (var http = new HttpClient())
			{
				// Entries are addressed as <local host>/<bundle name>/<entry name>.
				var url = AndroidUriHelper.LocalHostUriWithPort + "b/pic.png";
				var whole = Get(http, url, null);
				Assert.Equal(HttpStatusCode.OK, whole.StatusCode);
				Assert.Equal("image/png", whole.Content.Headers.ContentType.MediaType);
				Assert.Equal(Pic, await whole.Content.ReadAsByteArrayAsync());
				// "2-5" asks for offsets 2 to 5. The suffix form "-3" asks for the last three
				// bytes, 97 to 99 of 100. The slice end is to + 1 because a C# range excludes its
				// end.
				foreach (var (range, from, to) in new[] { ("2-5", 2, 5), ("-3", 97, 99) })
				{
					var rangeResponse = Get(http, url, "bytes=" + range);
					Assert.Equal(HttpStatusCode.PartialContent, rangeResponse.StatusCode);
					Assert.Equal($"bytes {from}-{to}/100", rangeResponse.Content.Headers.ContentRange.ToString());
					Assert.Equal(Pic[from..(to + 1)], await rangeResponse.Content.ReadAsByteArrayAsync());
				}
				// A start of 100 lies past the last offset (99), so the server answers 416.
				Assert.Equal(HttpStatusCode.RequestedRangeNotSatisfiable, Get(http, url, "bytes=100-").StatusCode);
				Assert.Equal(HttpStatusCode.NotFound, Get(http, AndroidUriHelper.LocalHostUriWithPort + "b/none.png", null).StatusCode);
				// The text exists only in the catalog folder Host gives the API server, so this
				// checks that the local server's catalog/ path gets its content from that server.
				Assert.Contains("Catalog list", await http.GetStringAsync(AndroidUriHelper.LocalHostUriWithPort + "catalog/list.html"));
			}
		}

		/// <summary>
		/// The request is sent synchronously. HttpClient.Send does not throw on error statuses, so
		/// 404 and 416 reach the asserts. The Range header is added only when a range is given.
		/// </summary>
		private static HttpResponseMessage Get(HttpClient http, string url, string range)
		{
			var request = new HttpRequestMessage(HttpMethod.Get, url);
			if (range != null)
			{
				request.Headers.Add("Range", range);
			}
			return http.Send(request);
		}
	}
}
