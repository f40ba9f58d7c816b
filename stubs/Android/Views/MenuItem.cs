// Stand-in for Mono.Android: a menu item of the stand-in device's menus.
namespace Android.Views;

internal class MenuItem : Java.Lang.Object, IMenuItem
{
	public int ItemId { get; set; }

	public string Title { get; set; }

	public bool IsVisible { get; set; }

	public bool IsEnabled { get; set; }

	public bool IsCheckable { get; set; }

	public bool IsChecked { get; set; }

	public View ActionView { get; set; }

	public IMenuItem SetVisible(bool visible)
	{
		IsVisible = visible;
		return this;
	}

	public IMenuItem SetEnabled(bool enabled)
	{
		IsEnabled = enabled;
		return this;
	}

	public IMenuItem SetChecked(bool isChecked)
	{
		IsChecked = isChecked;
		return this;
	}

	public IMenuItem SetTitle(string title)
	{
		Title = title;
		return this;
	}
}
