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

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState, Resource.Layout.HtmlView);
			_webView = view.FindViewById<WebView>(Resource.Id.htmlViewWebView);
			_webView.Settings.JavaScriptEnabled = true;
			_webView.SetWebViewClient(new HtmlViewClient(this, view.FindViewById<ProgressBar>(Resource.Id.HtmlViewProgressBar)));
			var uri = ViewModel.Uri;
			_webView.LoadUrl(uri.StartsWith("azbundle:") || uri.StartsWith("pelteno:") ? AndroidUriHelper.LocalHostUriWithPort + uri.Substring(uri.IndexOf(':') + 1).TrimStart('/') : uri);
			return view;
		}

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
		}
	}
}
