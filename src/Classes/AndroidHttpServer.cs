/*
 * Runs a local NanoHTTPD server on the shared local port to serve bundle and catalog content to
 * clients on the device. Each request path becomes an internal content URI, and a reader is chosen
 * by that URI and its MIME type. The content is returned whole, or, for a byte Range header, as a
 * buffered slice with status 206 and a Content-Range header. Any exception ends in a 404 with the
 * source stream closed.
 */
using System;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;
using Client.Core.Portable.Interfaces;
using Com.Pelteno.Nanohttpdserver;
using Client.Core.Portable.Helpers;
using Cirrious.CrossCore;

namespace Client.UI.Android.Classes
{
	public class AndroidHttpServer : NanoHTTPD
	{
		private readonly IContentReaderResolver _contentReaderResolver;

		/// <summary>
		/// The port comes from AndroidUriHelper, so the server and the URLs built from
		/// LocalHostUriWithPort agree.
		/// </summary>
		public AndroidHttpServer() : base(AndroidUriHelper.LocalServerPort)
		{
		    _contentReaderResolver = Mvx.Resolve<IContentReaderResolver>();
		}

	    public override Response Serve(NanoHTTPD.IHTTPSession session)
		{
			Stream source = null;
			try
			{
				// Paths under /catalog get the catalog scheme prefix; every other path gets the
				// bundle scheme. The request path is appended after the prefix.
				var uri = session.Uri.StartsWith ("/catalog") ? "pelteno:/" + session.Uri : "azbundle://" + session.Uri;
				var mimeType = MimeTypeHelper.FromPath(uri);

			    var reader = _contentReaderResolver.Resolve(uri, mimeType);
				source = reader.ReadContent(uri).WaitResult();
				var contentLength = reader.ReadContentSize(uri).WaitResult();
				// A negative reported size means unknown, so the stream's own length is used
				// instead.
				if (contentLength < 0)
				{
					contentLength = (int)source.Length;
				}

			    var dataStream = source;

				Response response;

				// Matches "bytes=from-to" with either bound optional; only the first range in the
				// header is used.
				var rx = new Regex("bytes=(?<from>\\d*)-(?<to>\\d*)");
				if (session.Headers.ContainsKey("range") && session.Headers["range"] != null && rx.IsMatch(session.Headers["range"]))
				{
					var range = session.Headers["range"];
					var match = rx.Match(range);
					var rangeFrom = match.Groups["from"].ToString();
					var rangeTo = match.Groups["to"].ToString();

					var startFrom = !String.IsNullOrEmpty(rangeFrom) ? Int64.Parse(rangeFrom) : -1;
					var endAt = !String.IsNullOrEmpty(rangeTo) ? Int64.Parse(rangeTo) : -1;
					if (startFrom == -1 && endAt != -1)
					{
						// Suffix form: "bytes=-500" on 2000-byte content gives startFrom 1500 and
						// endAt 1999, which is the last 500 bytes.
						startFrom = contentLength - endAt;
						endAt = contentLength - 1;
					}
					else if (startFrom != -1 && endAt == -1)
					{
						// Open-ended form: "bytes=100-" runs to contentLength - 1.
						endAt = contentLength - 1;
					}

					// Rejects "bytes=-", which leaves startFrom at -1, as well as ranges past the
					// last byte and reversed ranges.
					if (startFrom < 0 || endAt >= contentLength || startFrom > endAt)
					{
						source.Close();
						return new Response(Response.Status.RangeNotSatisfiable, "", "");
					}

					var buffer = new byte[65536];
					var seekLength = 0;
					// Advances to startFrom by reading and discarding up to 64 KiB at a time. If
					// the data runs out, EndOfStreamException is thrown and the catch returns 404.
					while (seekLength < startFrom)
					{
						var read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, startFrom - seekLength));
						if (read == 0)
						{
							throw new EndOfStreamException();
						}
						seekLength += read;
					}

					// The whole range is buffered before responding; "bytes=0-99" allocates 100
					// bytes.
					var rangeData = new byte[endAt - startFrom + 1];
					var rangeLength = 0;
					while (rangeLength < rangeData.Length)
					{
						var read = source.Read(rangeData, rangeLength, rangeData.Length - rangeLength);
						if (read == 0)
						{
							throw new EndOfStreamException();
						}
						rangeLength += read;
					}
					source.Close();

					dataStream = new MemoryStream(rangeData);

					response = new Response(Response.Status.PartialContent, mimeType, dataStream);
					response.AddHeader("content-range", string.Format("bytes {0}-{1}/{2}", startFrom, endAt, contentLength));

				}
				else
				{

					// Without a range, the stream length is set to the reported content size
					// before the stream is sent whole.
					if (contentLength != dataStream.Length)
					{
						dataStream.SetLength(contentLength);
					}

					response = new Response(Response.Status.Ok, mimeType, dataStream);

				}


				// Content-Length is taken from the stream actually sent, either the range buffer
				// or the full source. Each connection is closed after its response.
				response.AddHeader("Content-Length", dataStream.Length.ToString(CultureInfo.InvariantCulture));
				response.AddHeader("Connection", "close");

				return response;

			}
			catch (Exception )
			{
				if (source != null)
				{
					source.Close();
				}
				return new Response(Response.Status.NotFound, "", "");
			}

		}
	}
}
