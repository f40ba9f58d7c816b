/*
 * Shows a page in a WebView with JavaScript on. In-app addresses are rewritten to the local HTTP
 * server for loading. RefreshViewModel maps them back, so the view model's Uri keeps the app's own
 * schemes.
 */
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Client.UI.Android.Classes;
using Client.UI.Android.Customization;
using Client.UI.Portable.ViewModels;

namespace Client.UI.Android.Views
{
	public class HtmlView : PageView<HtmlViewModel>
	{
		private WebView _webView;

		private ProgressBar _progressBar;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState, Resource.Layout.HtmlView);
			_webView = view.FindViewById<WebView>(Resource.Id.htmlViewWebView);
			_webView.Settings.JavaScriptEnabled = true;
			_progressBar = view.FindViewById<ProgressBar>(Resource.Id.HtmlViewProgressBar);
			_webView.SetWebViewClient(new HtmlViewClient(this, _progressBar));
			var uri = ViewModel.Uri;
			if (uri.StartsWith("azbundle:") || uri.StartsWith("pelteno:"))
			{
				// Example: "pelteno:/catalog/x" becomes LocalHostUriWithPort followed by
				// "catalog/x". The text after the first colon loses its leading slashes.
				uri = AndroidUriHelper.LocalHostUriWithPort + uri.Substring(uri.IndexOf(':') + 1).TrimStart('/');
			}
			_webView.LoadUrl(uri);
			return view;
		}

		/// <summary>
		/// Back first walks the WebView's own history. Only when that history is empty does this
		/// return true, so the app history goes back instead.
		/// </summary>
		public override bool ShouldGoBack()
		{
			if (_webView.CanGoBack())
			{
				_webView.GoBack();
				return false;
			}
			return true;
		}

		public void RefreshViewModel()
		{
			var url = _webView.Url;
			if (url.StartsWith(AndroidUriHelper.LocalHostUriWithPort))
			{
				var path = url.Substring(AndroidUriHelper.LocalHostUriWithPort.Length);
				url = (path.StartsWith("catalog") ? "pelteno://" : "azbundle:///") + path;
			}
			ViewModel.Uri = url;
			if (_webView.Progress == 100)
			{
				_progressBar.Visibility = ViewStates.Gone;
			}
		}
	}
}
