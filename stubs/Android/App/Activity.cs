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
	private LayoutInflater _layoutInflater;
	private bool _menuDirty = true;
	internal Activity Caller;
	internal Fragment CallerFragment;
	internal int RequestCode = -1;
	internal Result ResultCode = Result.Canceled;
	internal Intent ResultData;
	internal bool Resumed;
	internal bool Stopped;

	public Intent Intent { get; set; }

	public bool IsFinishing { get; internal set; }

	public View ContentView { get; private set; }

	internal Menu OptionsMenu { get; private set; }

	public FragmentManager FragmentManager => _fragmentManager ?? (_fragmentManager = new FragmentManager(this));

	public LayoutInflater LayoutInflater => _layoutInflater ?? (_layoutInflater = new LayoutInflater(this));

	public MenuInflater MenuInflater => new MenuInflater(this);

	public Application Application => (Application)ApplicationContext;

	public override object GetSystemService(string name) => name == LayoutInflaterService ? LayoutInflater : base.GetSystemService(name);

	protected virtual void OnCreate(Bundle savedInstanceState)
	{
	}

	protected virtual void OnStart()
	{
	}

	protected virtual void OnResume()
	{
	}

	protected virtual void OnPause()
	{
	}

	protected virtual void OnStop()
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
			_menuDirty = true;
			UpdateMenu();
		}
	}

	internal void MarkMenuDirty() => _menuDirty = true;

	internal void UpdateMenu()
	{
		if (!_menuDirty || !Resumed)
		{
			return;
		}
		_menuDirty = false;
		var fragments = FragmentManager.Added.Where(f => f.HasMenu).ToList();
		var menu = new Menu(item => OnOptionsItemSelected(item) || fragments.Any(f => f.IsAdded && f.OnOptionsItemSelected(item)));
		var show = OnCreateOptionsMenu(menu);
		foreach (var f in fragments)
		{
			f.OnCreateOptionsMenu(menu, MenuInflater);
		}
		OptionsMenu = show || fragments.Count > 0 ? menu : null;
	}

	public virtual void SetContentView(int layoutResId) => SetContentView(LayoutInflater.Inflate(layoutResId, null));

	public virtual void SetContentView(View view) => ContentView = view;

	public View FindViewById(int id) => ContentView?.FindViewById(id);

	public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

	public void RunOnUiThread(Action action)
	{
		lock (Device.UiLock)
		{
			action();
		}
	}

	public override void StartActivity(Intent intent) => Device.Start(intent, this, -1, null);

	public void StartActivityForResult(Intent intent, int requestCode) => Device.Start(intent, this, requestCode, null);

	public void SetResult(Result resultCode) => SetResult(resultCode, null);

	public void SetResult(Result resultCode, Intent data)
	{
		ResultCode = resultCode;
		ResultData = data;
	}

	public virtual void Finish() => Device.Finish(this);

	internal void PerformCreate()
	{
		OnCreate(null);
		OnStart();
		PerformResume();
	}

	internal void PerformResume()
	{
		if (Stopped)
		{
			Stopped = false;
			OnStart();
		}
		Resumed = true;
		OnResume();
		FragmentManager.DispatchResume();
		UpdateMenu();
	}

	internal void PerformPause()
	{
		if (Resumed)
		{
			FragmentManager.DispatchPause();
			Resumed = false;
			OnPause();
		}
	}

	internal void PerformStop()
	{
		PerformPause();
		if (!Stopped)
		{
			Stopped = true;
			OnStop();
		}
	}

	internal void PerformDestroy()
	{
		PerformStop();
		FragmentManager.DispatchDestroy();
		foreach (var dialog in Device.Dialogs.Where(d => d.Context == this).ToList())
		{
			dialog.Dismiss();
		}
		OnDestroy();
	}

	internal void DeliverResult(int requestCode, Result resultCode, Intent data, Fragment fragment)
	{
		if (fragment == null)
		{
			OnActivityResult(requestCode, resultCode, data);
		}
		else
		{
			fragment.OnActivityResult(requestCode, resultCode, data);
		}
	}
}
