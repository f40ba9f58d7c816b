// Stand-in for the NanoHTTPD Java binding: reads the request line and headers (names lower-cased).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Com.Pelteno.Nanohttpdserver
{
	public abstract partial class NanoHTTPD
	{
		private class HTTPSession : IHTTPSession
		{
			public string Uri { get; private set; }
			public string Method { get; private set; }
			public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>();

			public static HTTPSession Read(Stream stream)
			{
				var reader = new StreamReader(stream, Encoding.Latin1);
				var parts = (reader.ReadLine() ?? "").Split(' ');
				if (parts.Length < 2)
				{
					return null;
				}
				var session = new HTTPSession { Method = parts[0].ToUpperInvariant(), Uri = System.Uri.UnescapeDataString(parts[1].Split('?')[0]) };
				string line;
				while (!string.IsNullOrEmpty(line = reader.ReadLine()))
				{
					var colon = line.IndexOf(':');
					if (colon > 0)
					{
						session.Headers[line.Substring(0, colon).Trim().ToLowerInvariant()] = line.Substring(colon + 1).Trim();
					}
				}
				return session;
			}
		}
	}
}
