// Stand-in for Mono.Android: android.view.MenuInflater reading Resources/menu/<name>.xml.
using System;
using System.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views;

public class MenuInflater : Java.Lang.Object
{
	private readonly Context _context;

	public MenuInflater(Context context) => _context = context;

	public void Inflate(int menuRes, IMenu menu)
	{
		var res = _context.Resources;
		// Items of submenus are added flat to this one menu, while Android puts them in a SubMenu.
		foreach (var e in res.GetXml(menuRes).Root.Descendants().Where(x => x.Name.LocalName == "item"))
		{
			var attrs = new XmlAttributeSet(e);
			Func<string, string> attr = n => attrs.GetAttributeValue(null, n);
			var view = attr("actionViewClass");
			((Menu)menu).Add(new MenuItem
			{
				ItemId = res.GetIdentifier(attr("id") ?? "", "id", null),
				Title = res.ResolveText(attr("title")),
				ActionView = view == null ? null : (View)Activator.CreateInstance(LayoutInflater.ResolveViewType(view), _context, null)
			}.SetVisible(attr("visible") != "false").SetEnabled(attr("enabled") != "false").SetChecked(attr("checked") == "true"));
		}
	}
}
