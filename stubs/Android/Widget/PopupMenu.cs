// Stand-in for Mono.Android: android.widget.PopupMenu; shown as Device.OpenPopup, picked with Menu.PerformIdentifierAction.
using System;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.Widget;

public class PopupMenu : Java.Lang.Object
{
	private readonly Context _context;
	private readonly Menu _menu;

	/// <summary>
	/// The anchor is ignored here, while Android places the shown popup next to it.
	/// </summary>
	public PopupMenu(Context context, View anchor)
	{
		_context = context;
		_menu = new Menu(item =>
		{
			Dismiss();
			MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(item));
			return true;
		});
	}

	public IMenu Menu => _menu;

	public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

	public void Inflate(int menuRes) => new MenuInflater(_context).Inflate(menuRes, _menu);

	public void Show() => Device.OpenPopup = this;

	public void Dismiss()
	{
		if (Device.OpenPopup == this)
		{
			Device.OpenPopup = null;
		}
	}

	public class MenuItemClickEventArgs : EventArgs
	{
		public MenuItemClickEventArgs(IMenuItem item) => Item = item;

		public IMenuItem Item { get; }
	}
}
