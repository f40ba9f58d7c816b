// Stand-in for the NanoHTTPD Java binding: status, mime type, added headers and body of a reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Com.Pelteno.Nanohttpdserver
{
	public abstract partial class NanoHTTPD
	{
		public partial class Response
		{
			private readonly Status _status;
			private readonly Stream _data;
			private readonly Dictionary<string, string> _headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

			public Response(Status status, string mimeType, Stream data)
			{
				_status = status;
				_data = data;
				_headers["Content-Type"] = mimeType;
				_headers["Content-Length"] = data.Length.ToString();
			}

			public Response(Status status, string mimeType, string text) : this(status, mimeType, new MemoryStream(Encoding.UTF8.GetBytes(text)))
			{
			}

			public void AddHeader(string name, string value) => _headers[name] = value;

			internal void Send(Stream stream)
			{
				_headers["Connection"] = "close";
				// The reason phrase is the enum name, as in 200 Ok; NanoHTTPD sends its status
				// description instead.
				stream.Write(Encoding.Latin1.GetBytes("HTTP/1.1 " + (int)_status + " " + _status + "\r\n" + string.Concat(_headers.Select(h => h.Key + ": " + h.Value + "\r\n")) + "\r\n"));
				using (_data)
				{
					_data.CopyTo(stream);
				}
			}
		}
	}
}
