// Stand-in for Mono.Android: android.app.FragmentTransaction; Commit runs its steps at once.
using System;
using Android.Host;

namespace Android.App;

public class FragmentTransaction : Java.Lang.Object
{
	private readonly FragmentManager _manager;
	private Action _steps = () => { };

	internal FragmentTransaction(FragmentManager manager) => _manager = manager;

	private FragmentTransaction Step(Action step)
	{
		_steps += step;
		return this;
	}

	public FragmentTransaction Add(Fragment fragment, string tag) => Add(0, fragment);

	public FragmentTransaction Add(int containerViewId, Fragment fragment) => Step(() => _manager.Add(containerViewId, fragment));

	public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Step(() => _manager.Replace(containerViewId, fragment));

	public FragmentTransaction Remove(Fragment fragment) => Step(() => _manager.Remove(fragment));

	/// <summary>
	/// The steps run at once, while Android schedules a committed transaction to run later on the
	/// main thread.
	/// </summary>
	public int Commit()
	{
		lock (Device.UiLock)
		{
			_steps();
			_manager.Activity.UpdateMenu();
		}
		return 0;
	}
}
