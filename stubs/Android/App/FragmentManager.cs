// Stand-in for Mono.Android: android.app.FragmentManager running fragment lifecycles at once.
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace Android.App;

public class FragmentManager : Java.Lang.Object
{
	internal readonly Activity Activity;
	internal readonly List<Fragment> Added = new List<Fragment>();

	internal FragmentManager(Activity activity) => Activity = activity;

	public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

	internal void Add(int containerId, Fragment fragment)
	{
		if (Added.Contains(fragment))
		{
			return;
		}
		Added.Add(fragment);
		fragment.Activity = Activity;
		fragment.Id = containerId;
		fragment.IsAdded = true;
		// OnCreate always gets null here, while Android passes the saved state when it restores a
		// fragment.
		fragment.OnCreate(null);
		var container = Activity.FindViewById(containerId) as ViewGroup;
		fragment.View = fragment.CreateView(Activity.LayoutInflater, container);
		if (fragment.View != null)
		{
			container?.AddView(fragment.View);
		}
		fragment.SetResumed(Activity.Resumed);
		Activity.MenuDirty = true;
	}

	internal void Replace(int containerId, Fragment fragment)
	{
		Added.Where(f => f.Id == containerId && f != fragment).ToList().ForEach(Remove);
		Add(containerId, fragment);
	}

	internal void Remove(Fragment fragment)
	{
		if (!Added.Remove(fragment))
		{
			return;
		}
		fragment.SetResumed(false);
		fragment.View?.Parent?.RemoveView(fragment.View);
		fragment.IsAdded = false;
		fragment.OnDestroy();
		fragment.Destroyed();
		fragment.View = null;
		Activity.MenuDirty = true;
	}

	internal void SetResumed(bool resumed) => Added.ToList().ForEach(f => f.SetResumed(resumed));

	internal void DispatchDestroy() => Added.ToList().ForEach(Remove);
}
