// Stand-in for Mono.Android: android.app.FragmentManager running fragment lifecycles at once.
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace Android.App;

public class FragmentManager : Java.Lang.Object
{
	private readonly Activity _activity;
	internal readonly List<Fragment> Added = new List<Fragment>();

	internal FragmentManager(Activity activity) => _activity = activity;

	public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

	public Fragment FindFragmentByTag(string tag) => Added.LastOrDefault(f => f.Tag == tag);

	public Fragment FindFragmentById(int id) => Added.LastOrDefault(f => f.Id == id);

	internal void Add(int containerId, Fragment fragment, string tag)
	{
		if (Added.Contains(fragment))
		{
			return;
		}
		Added.Add(fragment);
		fragment.Activity = _activity;
		fragment.Id = containerId;
		fragment.Tag = tag ?? fragment.Tag;
		fragment.IsAdded = true;
		fragment.OnAttach(_activity);
		fragment.OnCreate(null);
		var container = containerId == 0 ? null : _activity.FindViewById(containerId) as ViewGroup;
		fragment.View = fragment.CreateView(_activity.LayoutInflater, container);
		if (fragment.View != null && container != null)
		{
			container.AddView(fragment.View);
		}
		if (_activity.Resumed)
		{
			fragment.IsResumed = true;
			fragment.OnResume();
		}
		_activity.MarkMenuDirty();
	}

	internal void Replace(int containerId, Fragment fragment, string tag)
	{
		foreach (var old in Added.Where(f => f.Id == containerId && f != fragment).ToList())
		{
			Remove(old);
		}
		Add(containerId, fragment, tag);
	}

	internal void Remove(Fragment fragment)
	{
		if (!Added.Remove(fragment))
		{
			return;
		}
		if (fragment.IsResumed)
		{
			fragment.IsResumed = false;
			fragment.OnPause();
		}
		if (fragment.View != null && fragment.View.Parent != null)
		{
			fragment.View.Parent.RemoveView(fragment.View);
		}
		fragment.IsAdded = false;
		fragment.OnDestroy();
		fragment.Destroyed();
		fragment.View = null;
		_activity.MarkMenuDirty();
	}

	internal void DispatchResume()
	{
		foreach (var f in Added.Where(f => !f.IsResumed).ToList())
		{
			f.IsResumed = true;
			f.OnResume();
		}
	}

	internal void DispatchPause()
	{
		foreach (var f in Added.Where(f => f.IsResumed).ToList())
		{
			f.IsResumed = false;
			f.OnPause();
		}
	}

	internal void DispatchDestroy()
	{
		foreach (var f in Added.ToList())
		{
			Remove(f);
		}
	}

	internal void Committed() => _activity.UpdateMenu();
}
