/*
 * Percent-encodes URIs byte by byte and reads the page parameter of PDF URIs.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Client.Core.Portable.Helpers
{
	public static class UriHelper
	{
		public static string EncodedUri(string uri)
		{
			// Every UTF-8 byte outside printable ASCII, or among the listed characters, becomes
			// %XX; a space becomes %20.
			return string.Concat(Encoding.UTF8.GetBytes(uri).Select(b => b > 32 && b < 127
				&& "\"<>\\^`{|}".IndexOf((char)b) < 0 ? ((char)b).ToString() : "%" + b.ToString("X2")));
		}

		public static PdfRequest ParsePdfRequest(string uri, bool ignoreErrors)
		{
			var page = Regex.Match(uri, "[?&]page=([^&#]*)").Groups[1].Value;
			int pageIndex;
			// A missing or empty page gives index 0. Non-numeric text throws, unless ignoreErrors
			// is set, in which case it also gives 0.
			if (!int.TryParse(page, out pageIndex) && page != "" && !ignoreErrors)
			{
				throw new FormatException(uri);
			}
			return new PdfRequest { PageIndex = pageIndex };
		}
	}
}
