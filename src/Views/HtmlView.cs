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
		private const string BundleScheme = "azbundle:///";
		private const string CatalogScheme = "pelteno://";

		private WebView _webView;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState, Resource.Layout.HtmlView);

			_webView = view.FindViewById<WebView>(Resource.Id.htmlViewWebView);
			var progressBar = view.FindViewById<ProgressBar>(Resource.Id.HtmlViewProgressBar);
			_webView.Settings.JavaScriptEnabled = true;
			_webView.SetWebViewClient(new HtmlViewClient(this, progressBar));
			_webView.LoadUrl(WebUrl(ViewModel.Uri));

			return view;
		}

		public override bool ShouldGoBack()
		{
			if (_webView != null && _webView.CanGoBack())
			{
				_webView.GoBack();
				return false;
			}

			return true;
		}

		public void RefreshViewModel()
		{
			if (_webView != null && _webView.Url != null)
			{
				ViewModel.Uri = AppUri(_webView.Url);
			}
		}

		private static string WebUrl(string uri)
		{
			if (uri.StartsWith(BundleScheme))
			{
				return AndroidUriHelper.LocalHostUriWithPort + uri.Substring(BundleScheme.Length);
			}

			if (uri.StartsWith(CatalogScheme))
			{
				return AndroidUriHelper.LocalHostUriWithPort + uri.Substring(CatalogScheme.Length);
			}

			return uri;
		}

		private static string AppUri(string url)
		{
			if (!url.StartsWith(AndroidUriHelper.LocalHostUriWithPort))
			{
				return url;
			}

			var path = url.Substring(AndroidUriHelper.LocalHostUriWithPort.Length);
			return (path.StartsWith("catalog") ? CatalogScheme : BundleScheme) + path;
		}
	}
}
