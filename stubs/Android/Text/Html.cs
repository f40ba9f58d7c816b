// Stand-in for Mono.Android: android.text.Html; <a href> becomes a URLSpan, other tags give plain text.
using System.Net;
using System.Text.RegularExpressions;
using Android.Text.Style;

namespace Android.Text;

public static class Html
{
	private static readonly Regex Tag = new Regex(@"<(/?)(\w+)([^>]*)>");
	private static readonly Regex Href = new Regex(@"href\s*=\s*(?:'([^']*)'|""([^""]*)""|([^\s>]+))", RegexOptions.IgnoreCase);

	/// <summary>
	/// Only a, br and closing p and div tags have an effect here, while Android also turns tags
	/// such as b and i into style spans.
	/// </summary>
	public static ISpanned FromHtml(string source)
	{
		var sb = new SpannableStringBuilder();
		var pos = 0;
		var linkStart = -1;
		string url = null;
		foreach (Match m in Tag.Matches(source))
		{
			sb.Append(Text(source.Substring(pos, m.Index - pos)));
			pos = m.Index + m.Length;
			var name = m.Groups[2].Value.ToLowerInvariant();
			var closing = m.Groups[1].Value == "/";
			if (name == "a" && !closing)
			{
				var h = Href.Match(m.Groups[3].Value);
				url = WebUtility.HtmlDecode(h.Groups[1].Value + h.Groups[2].Value + h.Groups[3].Value);
				linkStart = sb.Length();
			}
			else if (name == "a" && linkStart >= 0)
			{
				sb.SetSpan(new URLSpan(url), linkStart, sb.Length(), SpanTypes.ExclusiveExclusive);
				linkStart = -1;
			}
			else if (name == "br" || closing && (name == "p" || name == "div"))
			{
				sb.Append(name == "br" ? "\n" : "\n\n");
			}
		}
		return sb.Append(Text(source.Substring(pos)));
	}

	private static string Text(string html) => WebUtility.HtmlDecode(Regex.Replace(html, @"\s+", " "));
}
