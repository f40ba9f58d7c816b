// Stand-in for Mono.Android: android.view.MenuItem.
namespace Android.Views;

public interface IMenuItem
{
	int ItemId { get; }

	string Title { get; }

	bool IsVisible { get; }

	bool IsEnabled { get; }

	bool IsChecked { get; }

	View ActionView { get; }

	IMenuItem SetVisible(bool visible);

	IMenuItem SetEnabled(bool enabled);

	IMenuItem SetChecked(bool isChecked);
}
