// Stand-in for Mono.Android: android.view.MenuInflater reading Resources/menu/<name>.xml.
using System;
using System.Linq;
using Android.Content;

namespace Android.Views;

public class MenuInflater : Java.Lang.Object
{
	private readonly Context _context;

	public MenuInflater(Context context) => _context = context;

	public void Inflate(int menuRes, IMenu menu)
	{
		var res = _context.Resources;
		foreach (var e in res.GetXml(menuRes).Root.Descendants().Where(x => x.Name.LocalName == "item"))
		{
			Func<string, string> attr = n => e.Attributes().Where(a => a.Name.LocalName == n).Select(a => a.Value).FirstOrDefault();
			var item = new MenuItem
			{
				ItemId = attr("id") == null ? 0 : res.GetIdentifier(attr("id"), "id", null),
				Title = res.ResolveText(attr("title")),
				IsVisible = attr("visible") != "false",
				IsEnabled = attr("enabled") != "false",
				IsCheckable = attr("checkable") == "true",
				IsChecked = attr("checked") == "true"
			};
			if (attr("actionViewClass") != null)
			{
				item.ActionView = (View)Activator.CreateInstance(LayoutInflater.ResolveViewType(attr("actionViewClass")), _context);
			}
			((Menu)menu).Add(item);
		}
	}
}
