// Stand-in for Mono.Android: android.webkit.CookieManager keeping cookies by domain and path.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Host;

namespace Android.Webkit;

public class CookieManager : Java.Lang.Object
{
	private readonly List<string[]> _cookies = new List<string[]>();
	private bool _accept = true;

	static CookieManager()
	{
		Device.Resetting += () => Instance.RemoveAllCookie();
	}

	public static CookieManager Instance { get; } = new CookieManager();

	public void SetAcceptCookie(bool accept) => _accept = accept;

	public bool AcceptCookie() => _accept;

	public void RemoveAllCookie()
	{
		lock (_cookies)
		{
			_cookies.Clear();
		}
	}

	public void SetCookie(string url, string value)
	{
		if (!_accept)
		{
			return;
		}
		var parts = value.Split(';').Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
		var nameValue = parts[0].Split(new[] { '=' }, 2);
		Func<string, string> attr = n => parts.Skip(1).Where(p => p.StartsWith(n + "=", StringComparison.OrdinalIgnoreCase))
			.Select(p => p.Substring(n.Length + 1)).FirstOrDefault();
		var cookie = new[] { (attr("domain") ?? new Uri(url).Host).TrimStart('.'), attr("path") ?? "/", nameValue[0], nameValue.Length > 1 ? nameValue[1] : "" };
		lock (_cookies)
		{
			_cookies.RemoveAll(c => c[0] == cookie[0] && c[1] == cookie[1] && c[2] == cookie[2]);
			_cookies.Add(cookie);
		}
	}

	public string GetCookie(string url)
	{
		var uri = new Uri(url);
		lock (_cookies)
		{
			var matching = _cookies.Where(c => (uri.Host == c[0] || uri.Host.EndsWith("." + c[0])) && uri.AbsolutePath.StartsWith(c[1]))
				.Select(c => c[2] + "=" + c[3]).ToList();
			return matching.Count == 0 ? null : string.Join("; ", matching);
		}
	}
}
