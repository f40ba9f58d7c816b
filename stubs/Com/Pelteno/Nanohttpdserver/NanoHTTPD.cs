// Stand-in for the NanoHTTPD Java binding: a small HTTP/1.1 server on 127.0.0.1 calling Serve per request.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Com.Pelteno.Nanohttpdserver
{
	public abstract partial class NanoHTTPD
	{
		private readonly int _port;
		private TcpListener _listener;

		protected NanoHTTPD(int port)
		{
			_port = port;
		}

		public abstract Response Serve(IHTTPSession session);

		public void Start()
		{
			var listener = new TcpListener(IPAddress.Loopback, _port);
			listener.Start();
			_listener = listener;
			Task.Run(async () =>
			{
				while (true)
				{
					TcpClient client;
					try
					{
						client = await listener.AcceptTcpClientAsync();
					}
					catch (Exception)
					{
						return;
					}
					_ = Task.Run(() => Handle(client));
				}
			});
		}

		public void Stop()
		{
			_listener?.Stop();
			_listener = null;
		}

		private void Handle(TcpClient client)
		{
			using (client)
			{
				try
				{
					var stream = client.GetStream();
					var session = HTTPSession.Read(stream);
					if (session != null)
					{
						Serve(session).Send(stream, session.Method != "HEAD");
					}
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
