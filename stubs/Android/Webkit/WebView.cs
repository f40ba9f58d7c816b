// Stand-in for Mono.Android: android.webkit.WebView; loads go through its WebViewClient and keep the text got.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Android.Content;
using Android.Host;
using Android.Util;
using Android.Views;

namespace Android.Webkit;

public class WebView : View
{
	private readonly List<string> _history = new List<string>();
	private WebViewClient _client = new WebViewClient();

	public WebView(Context context) : this(context, null)
	{
	}

	public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
	{
		Settings = new WebSettings();
	}

	public WebSettings Settings { get; private set; }

	public string Url { get; private set; }

	public string PageText { get; private set; }

	public void SetWebViewClient(WebViewClient client) => _client = client ?? new WebViewClient();

	public void LoadUrl(string url) => Load(url, null, true);

	public void LoadData(string data, string mimeType, string encoding) => Load("data:" + mimeType + "," + data, data, true);

	public bool CanGoBack() => _history.Count > 1;

	public void GoBack()
	{
		if (CanGoBack())
		{
			_history.RemoveAt(_history.Count - 1);
			Load(_history[_history.Count - 1], null, false);
		}
	}

	public void FollowLink(string url)
	{
		lock (Device.UiLock)
		{
			if (!url.Contains(':') && Url != null)
			{
				url = new Uri(new Uri(Url), url).ToString();
			}
			if (!_client.ShouldOverrideUrlLoading(this, url))
			{
				LoadUrl(url);
			}
		}
	}

	private void Load(string url, string data, bool addToHistory)
	{
		lock (Device.UiLock)
		{
			Url = url;
			_client.OnPageStarted(this, url, null);
			if (data == null)
			{
				var response = _client.ShouldInterceptRequest(this, url);
				data = response != null && response.Data != null ? new StreamReader(response.Data).ReadToEnd() : Fetch(url);
			}
			PageText = data;
			if (addToHistory && (_history.Count == 0 || _history[_history.Count - 1] != url))
			{
				_history.Add(url);
			}
			_client.DoUpdateVisitedHistory(this, url, !addToHistory);
			_client.OnPageFinished(this, url);
		}
	}

	private static string Fetch(string url)
	{
		try
		{
			if (url.StartsWith("data:"))
			{
				return url.Substring(url.IndexOf(',') + 1);
			}
			var uri = new Uri(url);
			if (uri.IsFile)
			{
				return File.ReadAllText(uri.LocalPath);
			}
			if (uri.Scheme != "http" && uri.Scheme != "https")
			{
				return "";
			}
			using (var client = new HttpClient())
			{
				var request = new HttpRequestMessage(HttpMethod.Get, uri);
				var cookie = CookieManager.Instance.GetCookie(url);
				if (cookie != null)
				{
					request.Headers.Add("Cookie", cookie);
				}
				return client.Send(request).Content.ReadAsStringAsync().Result;
			}
		}
		catch (Exception)
		{
			return "";
		}
	}

	protected internal override string ScreenState() => " " + Url;
}
