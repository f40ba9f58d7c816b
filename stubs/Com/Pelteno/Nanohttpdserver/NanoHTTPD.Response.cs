// Stand-in for the NanoHTTPD Java binding: status, mime type, added headers and body of a reply.
using System;
using System.Collections.Generic;
using System.IO;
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
				if (!string.IsNullOrEmpty(mimeType))
				{
					_headers["Content-Type"] = mimeType;
				}
			}

			public Response(Status status, string mimeType, string text) : this(status, mimeType, new MemoryStream(Encoding.UTF8.GetBytes(text ?? "")))
			{
			}

			public void AddHeader(string name, string value)
			{
				_headers[name] = value;
			}

			internal void Send(Stream stream, bool withBody)
			{
				if (!_headers.ContainsKey("Content-Length") && _data != null && _data.CanSeek)
				{
					_headers["Content-Length"] = (_data.Length - _data.Position).ToString();
				}
				_headers["Connection"] = "close";
				var head = new StringBuilder("HTTP/1.1 " + (int)_status + " " + Reason(_status) + "\r\n");
				foreach (var h in _headers)
				{
					head.Append(h.Key + ": " + h.Value + "\r\n");
				}
				var bytes = Encoding.Latin1.GetBytes(head.Append("\r\n").ToString());
				stream.Write(bytes, 0, bytes.Length);
				using (_data)
				{
					if (withBody && _data != null)
					{
						_data.CopyTo(stream);
					}
				}
				stream.Flush();
			}
		}
	}
}
