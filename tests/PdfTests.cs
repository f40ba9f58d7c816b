/*
 * Builds PDFs with PdfPig, opens them in the app's PDF page and checks the reader through State.
 * State packs the seek bar's progress/max, its label and the 1-based loaded pages into one string.
 * Launch writes a 10-page book into the launch folder's sdcard, and Open picks the dialog's first
 * row, so book.pdf must come first there. The tests cover spread mode and its alignment,
 * per-document persistence, search, links, the outline, remote links from a folder and from a
 * bundle, drawn notes, and tapping to show the bar.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Graphics;
using Android.Content;
using Android.Host;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Client.UI.Android;
using Client.UI.Android.Views;
using Com.Pelteno.Pdf;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace Client.Tests
{
	public class PdfTests
	{
		/// Launches the app and opens sdcard/book.pdf: 10 pages, "needle" on pages 3 and 7, a link on page 1 to page 9,
		/// bookmarks to pages 1 and 5 and one to a URI.
		internal static void Launch(bool signIn)
		{
			var folder = Host.Launch(null, signIn);
			var builder = new PdfDocumentBuilder();
			var font = builder.AddStandard14Font(Standard14Font.Helvetica);
			for (int i = 1; i <= 10; i++)
			{
				var page = builder.AddPage(300, 400);
				// i % 4 == 3 holds for pages 3 and 7 only, because 11 is past the last page.
				page.AddText(i % 4 == 3 ? "a needle" : "page " + i, 12, new PdfPoint(20, 360), font);
				if (i == 1)
				{
					page.AddLink(Dest(9), new PdfRectangle(20, 100, 120, 120));
				}
			}
			builder.Bookmarks = new Bookmarks(new BookmarkNode[]
			{
				new DocumentBookmarkNode("One", 0, Dest(1), new BookmarkNode[0]),
				new DocumentBookmarkNode("Five", 0, Dest(5), new BookmarkNode[0]),
				new UriBookmarkNode("Site", 0, "http://example.com/site", new BookmarkNode[0])
			});
			// The file goes into the folder returned by Host.Launch, under sdcard.
			File.WriteAllBytes(Path.Combine(folder, "sdcard", "book.pdf"), builder.Build());
			Open();
		}

		private static ExplicitDestination Dest(int page)
		{
			return new ExplicitDestination(page, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty);
		}

		/// Opens book.pdf through the open-file dialog and waits for its reader.
		internal static void Open()
		{
			Device.PressMenuItem(Resource.Id.GeneralMenuOpenFile);
			var dialog = (AlertDialog)Device.TopDialogs().Last();
			lock (Device.UiLock)
			{
				var list = (ListView)dialog.ContentView.FindViewById(Resource.Id.OpenFileViewListView);
				// Row 0 is taken blindly; in these tests it is book.pdf.
				list.PerformItemClick(list.GetChildAt(0), 0, 0);
				dialog.GetButton((int)DialogButtonType.Positive).PerformClick();
			}
			// SingleOrDefault makes Reader null until exactly one reader view exists, so this wait
			// covers the page and its reader together.
			Host.Wait(() => Host.Page is PdfView && Reader != null);
		}

		internal static PeltenoPDFReaderView Reader
		{
			get { return Host.Descendants<PeltenoPDFReaderView>(Host.Page.View).SingleOrDefault(); }
		}

		private static SeekBar Bar
		{
			get { return ((PdfView)Host.Page).SeekBar; }
		}

		/// Seek bar "progress/max label", then the pages shown.
		private static string State()
		{
			var label = Host.Page.View.FindViewById<TextView>(Resource.Id.pdfViewSeekBarTextView).Text;
			// LoadedPages are 0-based, hence the +1. For example, "0/4 1-2 / 10 | 1 2" is the
			// first of five spreads.
			return Bar.Progress + "/" + Bar.Max + " " + label + " | " + string.Join(" ", Reader.LoadedPages.Select(p => p.Page + 1));
		}

		[Fact]
		public void SeekBarFollowsModeAndAlignmentAndItsDragMovesThere()
		{
			Launch(false);
			// In spread mode 10 pages form five spreads, 1-2 to 9-10, so the bar max is 4.
			Assert.Equal("0/4 1-2 / 10 | 1 2", State());
			Bar.Drag(4);
			Assert.Equal("4/4 9-10 / 10 | 9 10", State());
			Device.PressMenuItem(Resource.Id.pdfViewPagesOffset);
			// Offset alignment puts page 1 alone: 1, 2-3, 4-5, 6-7, 8-9, 10. That gives six
			// positions and max 5, and the kept progress 4 now shows 8-9.
			Assert.Equal("4/5 8-9 / 10 | 8 9", State());
			Bar.Drag(5);
			Assert.Equal("5/5 10 / 10 | 10", State());
			Bar.Drag(0);
			Assert.Equal("0/5 1 / 10 | 1", State());
			Device.PressMenuItem(Resource.Id.pdfViewPagesMode);
			Bar.Drag(6);
			// Single-page mode has ten positions, max 9, so progress 6 shows page 7.
			Assert.Equal("6/9 7 / 10 | 7", State());
			// Alignment is for spreads: in one page mode it is left as it was.
			Device.PressMenuItem(Resource.Id.pdfViewPagesOffset);
			Assert.Equal("6/9 7 / 10 | 7", State());
			Device.PressMenuItem(Resource.Id.pdfViewPagesMode);
			Assert.Equal("5/5 10 / 10 | 10", State());
		}

		[Fact]
		public void ModeAlignmentAndPageAreKeptForTheDocument()
		{
			Launch(true);
			// The offset is set before switching to single pages, so reopening must restore both
			// settings and page 7.
			Device.PressMenuItem(Resource.Id.pdfViewPagesOffset);
			Device.PressMenuItem(Resource.Id.pdfViewPagesMode);
			Bar.Drag(6);
			Device.Back();
			Host.Wait(() => Host.Page is CollectionView);
			Open();
			Assert.Equal("6/9 7 / 10 | 7", State());
			// The mode item stays unchecked while single-page mode is kept.
			Assert.False(Device.OptionsMenu.FindItem(Resource.Id.pdfViewPagesMode).IsChecked);
			Device.PressMenuItem(Resource.Id.pdfViewPagesMode);
			Bar.Drag(2);
			// The kept offset alignment puts pages 4-5 at position 2.
			Assert.Equal("2/5 4-5 / 10 | 4 5", State());
		}

		[Fact]
		public void SearchLandsOnThePagesWithTheText()
		{
			Launch(false);
			var search = (SearchView)Device.OptionsMenu.FindItem(Resource.Id.pdfViewSearchView).ActionView;
			search.SetQuery("needle", true);
			// Submitting the query jumps to the first hit, page 3, which lies in spread 3-4 at
			// position 1.
			Assert.Equal("1/4 3-4 / 10 | 3 4", State());
			Device.PressMenuItem(Resource.Id.pdfViewSearchForward);
			Assert.Equal("3/4 7-8 / 10 | 7 8", State());
			Device.PressMenuItem(Resource.Id.pdfViewSearchForward);
			// Forward past the last hit, page 7, leaves the position unchanged.
			Assert.Equal("3/4 7-8 / 10 | 7 8", State());
			Device.PressMenuItem(Resource.Id.pdfViewSearchBack);
			Assert.Equal("1/4 3-4 / 10 | 3 4", State());
		}

		[Fact]
		public void LinkAndOutlineGoToTheirPagesAndTheUriGoesToAnotherApp()
		{
			Launch(false);
			// Link 0 is page 1's link, which leads to page 9.
			Assert.True(Reader.FollowLink(0));
			Assert.Equal("4/4 9-10 / 10 | 9 10", State());
			// Row 1 is the "Five" bookmark and row 2 the URI one. On the second opening the
			// outline is already scrolled so that row 1 is first visible.
			foreach (var row in new[] { 1, 2 })
			{
				Device.PressMenuItem(Resource.Id.pdfViewBookContents);
				Host.Wait(() => Device.TopActivity is OutlineView);
				lock (Device.UiLock)
				{
					var list = (ListView)Device.TopActivity.ContentView;
					// Child 1 shows the bookmark's title followed by its 1-based page.
					Assert.Equal("Five 5", string.Join(" ", Host.Descendants<TextView>(list.GetChildAt(1)).Select(t => t.Text)));
					Assert.Equal(row - 1, list.FirstVisiblePosition);
					list.SetSelection(row);
					list.PerformItemClick(list.GetChildAt(row), row, row);
				}
				Host.Wait(() => Host.Page is PdfView);
			}
			// Only the page bookmark moved the reader; the URI bookmark left it on 5-6.
			Assert.Equal("2/4 5-6 / 10 | 5 6", State());
			Host.Wait(() => Device.ExternalIntents.Any(i => i.Data.ToString() == "http://example.com/site"));
		}

		/// A PDF of four pages; page 2 of a.pdf links to page 3 of b.pdf beside it. PdfPig writes GoTo links
		/// only, so the link is turned into a GoToR one (PdfPig reads past the moved offsets).
		private static byte[] LinkedPdf(bool withLink)
		{
			var builder = new PdfDocumentBuilder();
			var font = builder.AddStandard14Font(Standard14Font.Helvetica);
			for (int i = 1; i <= 4; i++)
			{
				var page = builder.AddPage(300, 400);
				page.AddText("page " + i, 12, new PdfPoint(20, 360), font);
				if (withLink && i == 2)
				{
					page.AddLink(Dest(1), new PdfRectangle(20, 100, 120, 120));
				}
			}
			// Latin1 maps each byte to one char and back, so the binary parts of the PDF survive
			// the regex round trip.
			var text = Encoding.Latin1.GetString(builder.Build());
			// A remote GoTo destination takes a 0-based page number, so 2 means the third page of
			// b.pdf.
			return Encoding.Latin1.GetBytes(Regex.Replace(text, @"/S /GoTo /D \[[^\]]*\]", "/S /GoToR /F (b.pdf) /D [ 2 /Fit ]"));
		}

		/// Follows the link of a.pdf's page 2, sees b.pdf at page 3, and goes back to a.pdf.
		private static void FollowRemoteLink(string folderUri)
		{
			Assert.True(Reader.FollowLink(0));
			// The target page is carried in the page's URI as the query ?page=3.
			Host.Wait(() => Host.Page is PdfView && ((PdfView)Host.Page).ViewModel.Uri == folderUri + "b.pdf?page=3" && Reader != null);
			// b.pdf has four pages, so two spreads and max 1; page 3 sits at position 1.
			Assert.Equal("1/1 3-4 / 4 | 3 4", State());
			Device.Back();
			Host.Wait(() => Host.Page is PdfView && ((PdfView)Host.Page).ViewModel.Uri == folderUri + "a.pdf" && Reader != null);
			Assert.Equal("0/1 1-2 / 4 | 1 2", State());
		}

		[Fact]
		public void ALinkToAnotherPdfOpensItAtItsPageInAFolderAndInABundle()
		{
			var sdcard = Path.Combine(Host.Launch(), "sdcard");
			var files = new[] { ("a.pdf", LinkedPdf(true)), ("b.pdf", LinkedPdf(false)) };
			foreach (var (name, data) in files)
			{
				File.WriteAllBytes(Path.Combine(sdcard, name), data);
			}
			OpenFileTests.Pick(OpenFileTests.Open(), "a.pdf");
			Host.Wait(() => Host.Page is PdfView && Reader != null);
			FollowRemoteLink("file://" + sdcard + "/");
			// The bundle holds both PDFs plus an index page linking a.pdf, so the same remote link
			// is followed from inside it.
			Host.Bundle(sdcard, "two", files.Append(("index.html", "<a href=\"a.pdf\">a</a>"u8.ToArray())).ToArray());
			OpenFileTests.Pick(OpenFileTests.Open(), "two.pelteno");
			Host.Wait(() => Host.Page is HtmlView);
			Host.Descendants<WebView>(Host.Page.View)[0].FollowLink("a.pdf");
			Host.Wait(() => Host.Page is PdfView && Reader != null);
			FollowRemoteLink("azbundle:///two/");
		}

		[Fact]
		public void DrawnNoteIsAcceptedAndShownOnItsPageAsTheActiveOne()
		{
			Launch(true);
			// A note is drawn on page index 1 twice. The first is cancelled and the second
			// accepted, so only one rectangle may remain.
			foreach (var item in new[] { Resource.Id.pdfViewCancelNote, Resource.Id.pdfViewOkNote })
			{
				Device.PressMenuItem(Resource.Id.pdfViewDrawNote);
				Assert.True(Reader.DrawRectangle(1, new RectF(10, 10, 50, 40)));
				Device.PressMenuItem(item);
			}
			// Position 3 shows 7-8, which unloads page 2. Returning to 0 then checks that the note
			// is still there.
			Bar.Drag(3);
			Bar.Drag(0);
			var page = Reader.LoadedPages[1];
			Assert.Equal(new[] { page.SelectedId }, page.Rectangles.Select(r => r.Id));
			var rect = page.Rectangles[0].Rect;
			Assert.Equal("10 10 50 40", rect.Left + " " + rect.Top + " " + rect.Right + " " + rect.Bottom);
			Assert.Contains("page 2 notes [", Device.Screen());
			Assert.DoesNotContain("drawn", Device.Screen());
			Assert.Contains("#pdfViewDrawNote", Device.Screen());
		}

		[Fact]
		public void TapShowsAndHidesTheSeekBar()
		{
			Launch(false);
			// Each tap toggles the bar: the first shows it with its label, the second hides it
			// again.
			Reader.Tap();
			Assert.Equal(ViewStates.Visible, Bar.Visibility);
			Assert.Contains("\"1-2 / 10\"", Device.Screen());
			Reader.Tap();
			Assert.Equal(ViewStates.Invisible, Bar.Visibility);
			Assert.DoesNotContain("pdfViewSeekBarTextView", Device.Screen());
		}
	}
}
