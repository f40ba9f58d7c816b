// The host's part: launches the app on the stand-in device in a folder it is given (or a
// temporary one), waits until the screen is idle, and prints it.
using System;
using System.IO;
using System.Threading;
using Android.Host;

var folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));
Device.Launch(typeof(Client.UI.Android.AndroidApp).Assembly, folder);
string screen = null;
for (var i = 0; i < 100; i++)
{
	Thread.Sleep(200);
	var now = Device.Screen();
	if (now == screen && Device.TopActivity is Client.UI.Android.Views.MainView)
	{
		break;
	}
	screen = now;
}
Console.WriteLine(Device.Screen());
