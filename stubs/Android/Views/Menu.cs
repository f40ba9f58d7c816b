// Stand-in for Mono.Android: the menu of the stand-in device (options or popup).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Host;

namespace Android.Views;

internal class Menu : Java.Lang.Object, IMenu
{
	private readonly List<IMenuItem> _items = new List<IMenuItem>();
	private readonly Func<IMenuItem, bool> _onSelected;

	public Menu(Func<IMenuItem, bool> onSelected) => _onSelected = onSelected;

	public void Add(IMenuItem item) => _items.Add(item);

	public IMenuItem FindItem(int id) => _items.FirstOrDefault(i => i.ItemId == id);

	/// <summary>
	/// The flags argument is ignored in this stub; on Android, FLAG_PERFORM_NO_CLOSE in it keeps
	/// the menu open after the action.
	/// </summary>
	public bool PerformIdentifierAction(int id, int flags)
	{
		lock (Device.UiLock)
		{
			var item = FindItem(id);
			return item != null && item.IsVisible && item.IsEnabled && _onSelected(item);
		}
	}

	public void Dump(StringBuilder sb)
	{
		foreach (var item in _items.Where(i => i.IsVisible))
		{
			sb.Append("  ").Append(item.Title ?? Device.IdName(item.ItemId)).Append(" #").Append(Device.IdName(item.ItemId));
			sb.Append(item.IsChecked ? " [checked]" : "").AppendLine(item.IsEnabled ? "" : " [disabled]");
			item.ActionView?.Dump(sb, 2);
		}
	}
}
