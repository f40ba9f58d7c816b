// Stand-in for Mono.Android: android.app.DialogFragment showing its dialog while added.
using Android.OS;
using Android.Views;

namespace Android.App;

public class DialogFragment : Fragment
{
	public Dialog Dialog { get; private set; }

	public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

	public void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();

	public int Show(FragmentTransaction transaction, string tag) => transaction.Add(this, tag).Commit();

	public virtual void Dismiss() => Dialog?.Dismiss();

	internal override View CreateView(LayoutInflater inflater, ViewGroup container)
	{
		var dialog = Dialog = OnCreateDialog(null);
		var view = OnCreateView(inflater, null, null);
		if (view != null)
		{
			dialog.SetContentView(view);
		}
		dialog.DismissEvent += (sender, e) =>
		{
			if (IsAdded && Dialog == dialog)
			{
				FragmentManager.BeginTransaction().Remove(this).Commit();
			}
		};
		// The dialog is shown as soon as the fragment is added, while Android shows it in onStart.
		dialog.Show();
		return null;
	}

	internal override void Destroyed() => Dialog?.Dismiss();
}
