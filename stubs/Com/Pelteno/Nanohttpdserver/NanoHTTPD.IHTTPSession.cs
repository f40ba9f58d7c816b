// Stand-in for the NanoHTTPD Java binding: the request as Serve sees it.
using System.Collections.Generic;

namespace Com.Pelteno.Nanohttpdserver
{
	public abstract partial class NanoHTTPD
	{
		public interface IHTTPSession
		{
			string Uri { get; }
			IDictionary<string, string> Headers { get; }
		}
	}
}
