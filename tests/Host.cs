// Test host: the server replacement runs in-process on 127.0.0.1, and the app is launched on the
// stand-in device as a user starts it.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Android.App;
using Android.Host;
using Android.Widget;
using Cirrious.CrossCore;
using Client.UI.Android;
using Client.UI.Android.Classes;
using Client.UI.Android.Views;
using Microsoft.AspNetCore.Builder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
	/// <summary>
	/// Shared helpers for all tests. The app, the device and Page are global, so the assembly
	/// attribute above turns off parallel test runs.
	/// </summary>
	public static class Host
	{
		/// <summary>
		/// A static initializer, so the API server is started once per test run and reused by every
		/// launch.
		/// </summary>
		private static readonly WebApplication _server = StartServer();

		public static string ApiUrl { get; private set; }

		private static WebApplication StartServer()
		{
			var data = NewFolder();
			// The only account. Launch signs in with it when asked to.
			File.WriteAllText(Path.Combine(data, "accounts.json"), "[{\"login\":\"reader\",\"password\":\"secret\"}]");
			// Posts keyed by document name. book.pdf has Ann's post with Bob's comment and Cy's
			// post "Second" with none; FeedTests expects exactly these texts.
			File.WriteAllText(Path.Combine(data, "posts.json"), "{\"book.pdf\":[{\"id\":1,\"author\":\"Ann\",\"text\":\"Read http://example.com/x and file:///none.pdf\",\"date\":\"2026-01-01T00:00:00Z\",\"comments\":[{\"id\":2,\"author\":\"Bob\",\"text\":\"Agreed\",\"date\":\"2026-01-02T00:00:00Z\"}]},{\"id\":3,\"author\":\"Cy\",\"text\":\"Second\",\"date\":\"2026-01-03T00:00:00Z\",\"comments\":[]}]}");
			Directory.CreateDirectory(Path.Combine(data, "catalog"));
			File.WriteAllText(Path.Combine(data, "catalog", "list.html"), "<p>Catalog list</p>");
			// Port 0 lets the system choose a free port; after start, app.Urls holds the address
			// actually bound.
			var app = Server.Program.Start(data, "http://127.0.0.1:0");
			ApiUrl = app.Urls.First() + "/";
			// The address is published as API_URL before any launch, for the app under test.
			Environment.SetEnvironmentVariable("API_URL", ApiUrl);
			return app;
		}

		public static string NewFolder()
		{
			// Every call gives a new, unique folder under the temp directory; nothing here deletes
			// it.
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "client-tests", Guid.NewGuid().ToString("N"))).FullName;
		}

		/// Launches the app in a device folder (a new one when null) and waits for its first page.
		public static string Launch(string folder = null, bool signIn = false)
		{
			// Host has no static constructor, so its static fields are only sure to be set once a
			// field is read. Reading _server here makes StartServer, and so API_URL, precede
			// Device.Launch.
			GC.KeepAlive(_server);
			folder = folder ?? NewFolder();
			Device.Launch(typeof(AndroidApp).Assembly, folder);
			// The app starts on either the login page or the collection. It signs in only when
			// signIn is true and the login page appeared; a folder that is already signed in goes
			// straight on.
			Wait(() => Page is LoginView || Page is CollectionView);
			if (signIn && Page is LoginView)
			{
				SignIn("reader", "secret");
				Wait(() => Page is CollectionView);
			}
			return folder;
		}

		public static Fragment Page
		{
			// Null until MainView is the top activity and an IFragmentHost is registered.
			// Otherwise it is that host's current fragment.
			get { return Device.TopActivity is MainView && Mvx.CanResolve<IFragmentHost>() ? Mvx.Resolve<IFragmentHost>().CurrentFragment : null; }
		}

		public static void SignIn(string login, string password)
		{
			lock (Device.UiLock)
			{
				// The first two EditTexts take login and password. The page must hold exactly one
				// Button, or Single throws.
				var fields = Descendants<EditText>(Page.View);
				fields[0].Text = login;
				fields[1].Text = password;
				Descendants<Button>(Page.View).Single().PerformClick();
			}
		}

		public static T[] Descendants<T>(Android.Views.View view) where T : Android.Views.View
		{
			var group = view as Android.Views.ViewGroup;
			// Depth first: the view itself comes before its children, and children keep their
			// index order. A view that is not a ViewGroup adds only itself, if it is a T.
			var children = group == null ? new T[0] : Enumerable.Range(0, group.ChildCount).SelectMany(i => Descendants<T>(group.GetChildAt(i)));
			return (view is T ? new[] { (T)view } : new T[0]).Concat(children).ToArray();
		}

		public static void Wait(Func<bool> condition)
		{
			// On timeout the assert message is the screen dump, so a failing wait shows what was
			// on screen.
			Assert.True(Device.WaitUntil(condition), Device.Screen());
		}

		/// The bundles folder of the app on the device.
		public static string Bundles(string folder)
		{
			// The path is <folder>/data/files/bundles. It is created when missing, and an existing
			// folder is left as it is.
			return Directory.CreateDirectory(Path.Combine(folder, "data", "files", "bundles")).FullName;
		}

		/// Writes a bundle: a zip archive of the given entries (name, text) as <name>.pelteno.
		public static string Bundle(string bundlesFolder, string name, params (string Entry, byte[] Data)[] entries)
		{
			// ZipArchiveMode.Create opens the file as new, so writing the same bundle name twice
			// into one folder throws.
			var path = Path.Combine(bundlesFolder, name + ".pelteno");
			using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
			{
				foreach (var e in entries)
				{
					// Each entry stream is closed before the next CreateEntry, because an archive
					// in Create mode allows only one open entry at a time.
					using (var s = zip.CreateEntry(e.Entry).Open())
					{
						s.Write(e.Data, 0, e.Data.Length);
					}
				}
			}
			return path;
		}
	}
}
