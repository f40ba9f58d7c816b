/*
 * Clickable span for a link in post text. It keeps the URL of the given URLSpan and, on click,
 * navigates to it through INavigator on a pool thread.
 */
using System.Threading.Tasks;
using Android.Text.Style;
using Android.Views;
using Client.UI.Portable.Interfaces;
using Cirrious.CrossCore;

namespace Client.UI.Android.Customization
{
	public class PostsUrlClickListener : ClickableSpan
	{
		private readonly string _url;

		public PostsUrlClickListener(URLSpan urlSpan)
		{
			_url = urlSpan.URL;
		}

		public override void OnClick(View widget)
		{
			Task.Run(() => Mvx.Resolve<INavigator>().Navigate(_url));
		}
	}
}
