/*
 * Tests for the feed in the PDF view, whose posts come from the posts.json that Host gives the API
 * server. Feed reads the device's text screen dump rather than the views. It keeps the part before
 * "OptionsMenu", starts at the given view id and joins every quoted text after it in order.
 * OpenFeed opens the PDF, presses the feed menu item and waits until the last post is shown. Click
 * performs a row click on a list in the activity.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Android.Host;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Client.UI.Android;
using Client.UI.Android.Views;
using Java.Lang;
using Xunit;

namespace Client.Tests
{
	public class FeedTests
	{
		/// The texts that the right frame shows, in order (from the given list on when a list id is given).
		private static string Feed(string from = "#MainViewRightDrawerFrameLayout")
		{
			var screen = Device.Screen().Split("OptionsMenu")[0];
			var at = screen.IndexOf(from);
			// Gives null when the id is not in the kept part of the dump, and "" when it is there
			// with no quoted text after it. The greedy pattern takes one match per line, from the
			// first quote to the last.
			return at < 0 ? null : string.Join(" ", Regex.Matches(screen.Substring(at), "\"(.*)\"").Select(m => m.Groups[1].Value));
		}

		private static void OpenFeed()
		{
			PdfTests.Launch(true);
			Device.PressMenuItem(Resource.Id.pdfViewFeed);
			// "Second" is Cy's post, the last one in posts.json, so a feed ending with it is fully
			// loaded.
			Host.Wait(() => Feed().EndsWith("Second"));
		}

		private static void Click(int list, int row)
		{
			lock (Device.UiLock)
			{
				var view = (ListView)Host.Page.Activity.FindViewById(list);
				view.PerformItemClick(view.GetChildAt(row), row, row);
			}
		}

		[Fact]
		public void ShowsThePostsAndTheirComments()
		{
			OpenFeed();
			// The order is post author, post text, then each comment's author and text, then the
			// next post: Ann, her text, Bob, Agreed, Cy, Second.
			Assert.Equal("Ann Read http://example.com/x and file:///none.pdf Bob Agreed Cy Second", Feed());
			Device.PressMenuItem(Resource.Id.pdfViewFeed);
			// Pressing the item again hides the feed: the frame stays in the dump but holds no
			// text.
			Assert.Equal("", Feed());
			Device.PressMenuItem(Resource.Id.pdfViewFeed);
			Device.Back();
			Host.Wait(() => Host.Page is CollectionView);
			// The feed is opened again and the user goes back to the collection; the feed frame is
			// then empty.
			Assert.Equal("", Feed());
		}

		[Fact]
		public void LinksInAPostOpenTheirTargets()
		{
			OpenFeed();
			lock (Device.UiLock)
			{
				var text = Host.Page.Activity.FindViewById<TextView>(Resource.Id.ItemListFeedViewDataTextView);
				var spans = ((ISpanned)text.TextFormatted).GetSpans(0, text.Text.Length, Class.FromType(typeof(ClickableSpan)));
				Assert.Equal(2, spans.Length);
				spans.ToList().ForEach(s => ((ClickableSpan)s).OnClick(text));
			}
			Host.Wait(() => Device.ExternalIntents.Any(i => i.Data.ToString() == "http://example.com/x"));
			Host.Wait(() => (Host.Page as PdfView)?.ViewModel.Uri == "file:///none.pdf");
			// The web link leaves the app as an external intent. The file link opens in the app's
			// PdfView, so exactly one external intent is recorded.
			Assert.Single(Device.ExternalIntents);
		}

		[Fact]
		public void APostsThreadOpensAndCloses()
		{
			OpenFeed();
			Assert.Null(Feed("#PostCommentsListView"));
			// Row 0 is Ann's post. Its thread lists the post and Bob's comment, without Cy's post.
			Click(Resource.Id.FeedViewListView, 0);
			Assert.Equal("Ann Read http://example.com/x and file:///none.pdf Bob Agreed", Feed("#PostCommentsListView"));
			Click(Resource.Id.PostCommentsListView, 1);
			Assert.NotNull(Feed("#PostCommentsListView"));
			// Clicking Bob's comment (row 1) keeps the thread open; clicking the post itself (row
			// 0) closes it.
			Click(Resource.Id.PostCommentsListView, 0);
			Assert.Null(Feed("#PostCommentsListView"));
		}

		[Fact]
		public void SignedOutTheFeedAndTheNoteItemStayHidden()
		{
			PdfTests.Launch(false);
			Device.PressMenuItem(Resource.Id.pdfViewFeed);
			Assert.Equal("", Feed());
			Assert.Null(Feed("#pdfViewDrawNote"));
		}
	}
}
