// Stand-in for Mono.Android: android.app.FragmentTransaction; Commit runs its steps at once.
using System;
using System.Collections.Generic;
using Android.Host;

namespace Android.App;

public class FragmentTransaction : Java.Lang.Object
{
	private readonly FragmentManager _manager;
	private readonly List<Action> _steps = new List<Action>();

	internal FragmentTransaction(FragmentManager manager) => _manager = manager;

	public FragmentTransaction Add(Fragment fragment, string tag) => Add(0, fragment, tag);

	public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);

	public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
	{
		_steps.Add(() => _manager.Add(containerViewId, fragment, tag));
		return this;
	}

	public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

	public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
	{
		_steps.Add(() => _manager.Replace(containerViewId, fragment, tag));
		return this;
	}

	public FragmentTransaction Remove(Fragment fragment)
	{
		_steps.Add(() => _manager.Remove(fragment));
		return this;
	}

	public int Commit()
	{
		lock (Device.UiLock)
		{
			_steps.ForEach(s => s());
			_steps.Clear();
			_manager.Committed();
		}
		return 0;
	}

	public int CommitAllowingStateLoss() => Commit();
}
