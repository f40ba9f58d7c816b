// Stand-in for the NanoHTTPD Java binding: a small HTTP/1.1 server on 127.0.0.1 calling Serve per request.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Com.Pelteno.Nanohttpdserver
{
	public abstract partial class NanoHTTPD
	{
		private readonly TcpListener _listener;

		protected NanoHTTPD(int port)
		{
			// Listens on loopback only; NanoHTTPD given only a port binds all interfaces.
			_listener = new TcpListener(IPAddress.Loopback, port);
		}

		public abstract Response Serve(IHTTPSession session);

		public void Start()
		{
			_listener.Start();
			Task.Run(async () =>
			{
				while (true)
				{
					var client = await _listener.AcceptTcpClientAsync();
					_ = Task.Run(() => Handle(client));
				}
			});
		}

		public void Stop() => _listener.Stop();

		private void Handle(TcpClient client)
		{
			using (client)
			{
				var stream = client.GetStream();
				Serve(HTTPSession.Read(stream)).Send(stream);
			}
		}
	}
}
