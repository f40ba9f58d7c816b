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

	public void RemoveAllCookie()
	{
		lock (_cookies)
		{
			_cookies.Clear();
		}
	}

	public void SetCookie(string url, string value)
	{
		var parts = value.Split(';', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
		Func<string, string> attr = n => parts.Skip(1).FirstOrDefault(p => p.StartsWith(n + "=", StringComparison.OrdinalIgnoreCase))?.Substring(n.Length + 1);
		// Expires and max-age attributes are not read, so cookies never expire here, unlike in
		// Android.
		var cookie = new[] { (attr("domain") ?? new Uri(url).Host).TrimStart('.'), attr("path") ?? "/" }.Concat(parts[0].Split('=', 2)).Append("").Take(4).ToArray();
		lock (_cookies)
		{
			_cookies.RemoveAll(c => c.Take(3).SequenceEqual(cookie.Take(3)));
			if (_accept)
			{
				_cookies.Add(cookie);
			}
		}
	}

	public string GetCookie(string url)
	{
		var uri = new Uri(url);
		lock (_cookies)
		{
			var matching = _cookies.Where(c => (uri.Host == c[0] || uri.Host.EndsWith("." + c[0])) && uri.AbsolutePath.StartsWith(c[1])).Select(c => c[2] + "=" + c[3]).ToList();
			return matching.Count == 0 ? null : string.Join("; ", matching);
		}
	}
}
