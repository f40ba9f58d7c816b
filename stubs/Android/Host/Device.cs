// Stand-in for Mono.Android: the stand-in device that the host (tests, example) launches, reads and acts on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Widget;

namespace Android.Host;

public static class Device
{
	private static readonly List<Activity> _activities = new List<Activity>();

	public static readonly object UiLock = new object();

	public static event Action Resetting;

	public static string Folder { get; private set; }

	public static Resources Resources { get; private set; }

	public static IList<Intent> ExternalIntents { get; } = new List<Intent>();

	public static IList<Dialog> Dialogs { get; } = new List<Dialog>();

	public static PopupMenu OpenPopup { get; internal set; }

	internal static Application Application { get; private set; }

	public static Activity TopActivity => _activities.LastOrDefault();

	public static IMenu OptionsMenu => TopActivity?.OptionsMenu;

	public static Activity Launch(Assembly app, string folder)
	{
		lock (UiLock)
		{
			foreach (var activity in Enumerable.Reverse(_activities))
			{
				activity.IsFinishing = true;
				activity.PerformDestroy();
			}
			_activities.Clear();
			Dialogs.Clear();
			ExternalIntents.Clear();
			OpenPopup = null;
			Resetting?.Invoke();
			Folder = Path.GetFullPath(folder);
			Directory.CreateDirectory(Path.Combine(Folder, "data", "files"));
			Directory.CreateDirectory(Path.Combine(Folder, "data", "shared_prefs"));
			Directory.CreateDirectory(Path.Combine(Folder, "sdcard"));
			Resources = new Resources(app);
			Application = new Application();
			Start(new Intent(Application, app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)), null, -1, null);
			return TopActivity;
		}
	}

	internal static void Start(Intent intent, Activity caller, int requestCode, Fragment fragment)
	{
		lock (UiLock)
		{
			if (intent.ComponentType == null)
			{
				// An intent with no activity type is only recorded here and starts nothing, while
				// Android resolves it to a handler.
				ExternalIntents.Add(intent);
				return;
			}
			// The new activity is created and run within this call, while Android starts it after
			// startActivity returns.
			var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
			activity.Intent = intent;
			activity.Caller = caller;
			activity.RequestCode = requestCode;
			activity.CallerFragment = fragment;
			var previous = TopActivity;
			previous?.PerformPause();
			_activities.Add(activity);
			activity.PerformCreate();
			if (previous?.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
			{
				previous.Finish();
			}
		}
	}

	internal static void Finish(Activity activity)
	{
		lock (UiLock)
		{
			if (activity.IsFinishing)
			{
				return;
			}
			activity.IsFinishing = true;
			var wasTop = TopActivity == activity;
			activity.PerformPause();
			_activities.Remove(activity);
			if (activity.RequestCode >= 0 && activity.Caller?.IsFinishing == false)
			{
				activity.Caller.DeliverResult(activity);
			}
			if (wasTop)
			{
				TopActivity?.PerformResume();
			}
			activity.PerformDestroy();
		}
	}

	public static string Screen()
	{
		lock (UiLock)
		{
			var sb = new StringBuilder();
			var top = TopActivity;
			sb.AppendLine(top?.GetType().Name);
			top?.ContentView?.Dump(sb, 1);
			foreach (var dialog in TopDialogs())
			{
				dialog.Dump(sb);
			}
			if (OpenPopup != null)
			{
				sb.AppendLine("PopupMenu");
				((Menu)OpenPopup.Menu).Dump(sb);
			}
			if (top?.OptionsMenu != null)
			{
				sb.AppendLine("OptionsMenu");
				top.OptionsMenu.Dump(sb);
			}
			return sb.ToString();
		}
	}

	public static IEnumerable<Dialog> TopDialogs() => Dialogs.Where(d => d.Context == TopActivity || !(d.Context is Activity)).ToList();

	public static bool PressMenuItem(int id) => OptionsMenu?.PerformIdentifierAction(id, 0) == true;

	public static void Back()
	{
		lock (UiLock)
		{
			if (OpenPopup != null)
			{
				OpenPopup.Dismiss();
			}
			else if (TopDialogs().Any())
			{
				TopDialogs().Last().Cancel();
			}
			else
			{
				TopActivity?.OnBackPressed();
			}
		}
	}

	public static bool WaitUntil(Func<bool> condition, int timeoutMs = 20000)
	{
		var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
		while (true)
		{
			lock (UiLock)
			{
				if (condition())
				{
					return true;
				}
			}
			if (DateTime.UtcNow > end)
			{
				return false;
			}
			Thread.Sleep(20);
		}
	}

	public static string IdName(int id) => Resources?.EntryName(id) ?? id.ToString();
}
