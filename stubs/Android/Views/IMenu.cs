// Stand-in for Mono.Android: android.view.Menu.
namespace Android.Views;

public interface IMenu
{
	IMenuItem FindItem(int id);

	bool PerformIdentifierAction(int id, int flags);
}
