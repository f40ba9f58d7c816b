// Stand-in for the NanoHTTPD Java binding: reads the request line and headers (names lower-cased).
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Com.Pelteno.Nanohttpdserver
{
	public abstract partial class NanoHTTPD
	{
		private class HTTPSession : IHTTPSession
		{
			public string Uri { get; init; }
			public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>();

			/// <summary>
			/// Reads only the request line and headers; NanoHTTPD also parses method, query
			/// parameters and body.
			/// </summary>
			public static HTTPSession Read(Stream stream)
			{
				var reader = new StreamReader(stream, Encoding.Latin1);
				var parts = reader.ReadLine().Split(' ');
				var session = new HTTPSession { Uri = System.Uri.UnescapeDataString(parts[1].Split('?')[0]) };
				for (var line = reader.ReadLine(); line != ""; line = reader.ReadLine())
				{
					var colon = line.IndexOf(':');
					session.Headers[line.Substring(0, colon).ToLowerInvariant()] = line.Substring(colon + 1).Trim();
				}
				return session;
			}
		}
	}
}
