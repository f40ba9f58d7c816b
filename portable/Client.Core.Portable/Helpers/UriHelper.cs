using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Client.Core.Portable.Helpers
{
	public static class UriHelper
	{
		public static string EncodedUri(string uri)
		{
			var builder = new StringBuilder();
			foreach (var b in Encoding.UTF8.GetBytes(uri))
			{
				if (b > 32 && b < 127 && "\"<>\\^`{|}".IndexOf((char)b) < 0)
				{
					builder.Append((char)b);
				}
				else
				{
					builder.Append('%').Append(b.ToString("X2"));
				}
			}
			return builder.ToString();
		}

		public static PdfRequest ParsePdfRequest(string uri, bool ignoreErrors)
		{
			var match = Regex.Match(uri ?? string.Empty, "[?&]page=([^&#]*)");
			var pageIndex = 0;
			if (match.Success && !int.TryParse(match.Groups[1].Value, out pageIndex) && !ignoreErrors)
			{
				throw new FormatException("Bad page number in " + uri);
			}
			return new PdfRequest { PageIndex = pageIndex };
		}
	}
}
