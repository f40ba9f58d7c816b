// Stand-in for Mono.Android: android.app.Activity with its lifecycle run by the stand-in device.
using System;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App;

public class Activity : Context
{
	private FragmentManager _fragmentManager;
	internal bool MenuDirty = true;
	internal Activity Caller;
	internal Fragment CallerFragment;
	internal int RequestCode = -1;
	internal Result ResultCode = Result.Canceled;
	internal Intent ResultData;
	internal bool Resumed;

	public Intent Intent { get; set; }

	public bool IsFinishing { get; internal set; }

	public View ContentView { get; private set; }

	internal Menu OptionsMenu { get; private set; }

	public FragmentManager FragmentManager => _fragmentManager ??= new FragmentManager(this);

	public LayoutInflater LayoutInflater => new LayoutInflater(this);

	public MenuInflater MenuInflater => new MenuInflater(this);

	protected virtual void OnCreate(Bundle savedInstanceState)
	{
	}

	protected virtual void OnResume()
	{
	}

	protected virtual void OnPause()
	{
	}

	protected virtual void OnDestroy()
	{
	}

	protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
	{
	}

	public virtual void OnBackPressed() => Finish();

	public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

	public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

	public virtual void InvalidateOptionsMenu()
	{
		lock (Device.UiLock)
		{
			MenuDirty = true;
			UpdateMenu();
		}
	}

	internal void UpdateMenu()
	{
		if (!MenuDirty || !Resumed)
		{
			return;
		}
		MenuDirty = false;
		var fragments = FragmentManager.Added.Where(f => f.HasMenu).ToList();
		var menu = new Menu(item => OnOptionsItemSelected(item) || fragments.Any(f => f.IsAdded && f.OnOptionsItemSelected(item)));
		var show = OnCreateOptionsMenu(menu);
		fragments.ForEach(f => f.OnCreateOptionsMenu(menu, MenuInflater));
		OptionsMenu = show || fragments.Count > 0 ? menu : null;
	}

	public virtual void SetContentView(int layoutResId) => SetContentView(LayoutInflater.Inflate(layoutResId, null));

	public virtual void SetContentView(View view) => ContentView = view;

	public View FindViewById(int id) => ContentView?.FindViewById(id);

	public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

	/// <summary>
	/// Runs the action at once on the calling thread while holding Device.UiLock. Android instead
	/// posts the action to the UI thread's queue when called from another thread.
	/// </summary>
	public void RunOnUiThread(Action action)
	{
		lock (Device.UiLock)
		{
			action();
		}
	}

	public void SetResult(Result resultCode, Intent data = null)
	{
		ResultCode = resultCode;
		ResultData = data;
	}

	public virtual void Finish() => Device.Finish(this);

	/// <summary>
	/// This stub always passes a null bundle to OnCreate and resumes directly with no start step.
	/// Android passes the saved state when recreating an activity.
	/// </summary>
	internal void PerformCreate()
	{
		OnCreate(null);
		PerformResume();
	}

	internal void PerformResume()
	{
		Resumed = true;
		OnResume();
		FragmentManager.SetResumed(true);
		UpdateMenu();
	}

	internal void PerformPause()
	{
		if (Resumed)
		{
			FragmentManager.SetResumed(false);
			Resumed = false;
			OnPause();
		}
	}

	internal void PerformDestroy()
	{
		PerformPause();
		FragmentManager.DispatchDestroy();
		foreach (var dialog in Device.Dialogs.Where(d => d.Context == this).ToList())
		{
			dialog.Dismiss();
		}
		OnDestroy();
	}

	internal void DeliverResult(Activity finished)
	{
		if (finished.CallerFragment == null)
		{
			OnActivityResult(finished.RequestCode, finished.ResultCode, finished.ResultData);
		}
		else
		{
			finished.CallerFragment.OnActivityResult(finished.RequestCode, finished.ResultCode, finished.ResultData);
		}
	}
}
