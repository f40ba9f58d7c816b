// Stand-in for Mono.Android: android.webkit.WebView; loads go through its WebViewClient, keep the text got, end at Progress 100.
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

	public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
	{
	}

	public WebSettings Settings { get; } = new WebSettings();

	public string Url { get; private set; }

	public string PageText { get; private set; }

	public int Progress { get; private set; }

	public void SetWebViewClient(WebViewClient client) => _client = client;

	public void LoadUrl(string url) => Load(url, true);

	public bool CanGoBack() => _history.Count > 1;

	public void GoBack()
	{
		_history.RemoveAt(_history.Count - 1);
		Load(_history[^1], false);
	}

	public void FollowLink(string url)
	{
		lock (Device.UiLock)
		{
			if (!url.Contains(':'))
			{
				url = new Uri(new Uri(Url), url).ToString();
			}
			if (!_client.ShouldOverrideUrlLoading(this, url))
			{
				LoadUrl(url);
			}
		}
	}

	private void Load(string url, bool addToHistory)
	{
		// The whole load runs within the call, while Android's LoadUrl returns at once and loads
		// in the background.
		lock (Device.UiLock)
		{
			Url = url;
			Progress = 0;
			_client.OnPageStarted(this, url, null);
			var data = _client.ShouldInterceptRequest(this, url)?.Data;
			PageText = data != null ? new StreamReader(data).ReadToEnd() : Fetch(url);
			if (addToHistory && (_history.Count == 0 || _history[^1] != url))
			{
				_history.Add(url);
			}
			_client.DoUpdateVisitedHistory(this, url, !addToHistory);
			Progress = 100;
			_client.OnPageFinished(this, url);
		}
	}

	private static string Fetch(string url)
	{
		try
		{
			var uri = new Uri(url);
			if (uri.IsFile)
			{
				return File.ReadAllText(uri.LocalPath);
			}
			using var client = new HttpClient();
			var request = new HttpRequestMessage(HttpMethod.Get, uri);
			var cookie = CookieManager.Instance.GetCookie(url);
			if (cookie != null)
			{
				request.Headers.Add("Cookie", cookie);
			}
			return client.Send(request).Content.ReadAsStringAsync().Result;
		}
		catch (Exception)
		{
			// A failed fetch gives empty text and the page still finishes, while Android reports
			// the failure through OnReceivedError.
			return "";
		}
	}

	protected internal override string ScreenState() => " " + Url;
}
