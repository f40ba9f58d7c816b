// Stand-in for Mono.Android: android.app.Fragment; FragmentManager runs its lifecycle.
using System;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App;

public class Fragment : Java.Lang.Object
{
	internal bool HasMenu;

	public Activity Activity { get; internal set; }

	public View View { get; internal set; }

	public int Id { get; internal set; }

	public bool IsAdded { get; internal set; }

	public bool IsResumed { get; private set; }

	public bool RetainInstance { get; set; }

	public Fragment TargetFragment { get; private set; }

	public int TargetRequestCode { get; private set; }

	public FragmentManager FragmentManager => Activity?.FragmentManager;

	/// <summary>
	/// The context is not used, and the name is looked up among loaded assemblies; Android loads it
	/// by full class name through the context's class loader.
	/// </summary>
	public static Fragment Instantiate(Context context, string fname) => (Fragment)Activator.CreateInstance(LayoutInflater.ResolveViewType(fname));

	public void SetTargetFragment(Fragment fragment, int requestCode)
	{
		TargetFragment = fragment;
		TargetRequestCode = requestCode;
	}

	public void SetHasOptionsMenu(bool hasMenu)
	{
		HasMenu = hasMenu;
		Activity?.MenuDirty = true;
	}

	public void StartActivityForResult(Intent intent, int requestCode) => Device.Start(intent, Activity, requestCode, this);

	public virtual void OnCreate(Bundle savedInstanceState)
	{
	}

	public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

	public virtual void OnResume()
	{
	}

	public virtual void OnPause()
	{
	}

	public virtual void OnDestroy()
	{
	}

	public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
	{
	}

	public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

	public virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
	{
	}

	internal void SetResumed(bool resumed)
	{
		if (IsResumed != resumed)
		{
			IsResumed = resumed;
			if (resumed)
			{
				OnResume();
			}
			else
			{
				OnPause();
			}
		}
	}

	internal virtual View CreateView(LayoutInflater inflater, ViewGroup container) => OnCreateView(inflater, container, null);

	internal virtual void Destroyed()
	{
	}
}
