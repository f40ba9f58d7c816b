// Stand-in for Mono.Android: a menu item of the stand-in device's menus.
using System;

namespace Android.Views;

internal class MenuItem : Java.Lang.Object, IMenuItem
{
	public int ItemId { get; init; }

	public string Title { get; init; }

	/// <summary>
	/// Items start hidden and disabled here, unlike Android, where a new menu item is visible and
	/// enabled.
	/// </summary>
	public bool IsVisible { get; private set; }

	public bool IsEnabled { get; private set; }

	public bool IsChecked { get; private set; }

	public View ActionView { get; init; }

	private IMenuItem Set(Action change)
	{
		change();
		return this;
	}

	public IMenuItem SetVisible(bool visible) => Set(() => IsVisible = visible);

	public IMenuItem SetEnabled(bool enabled) => Set(() => IsEnabled = enabled);

	public IMenuItem SetChecked(bool isChecked) => Set(() => IsChecked = isChecked);
}
