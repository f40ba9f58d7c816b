// Stand-in for Mono.Android: android.view.LayoutInflater reading Resources/layout/<name>.xml into views.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views;

public class LayoutInflater : Java.Lang.Object
{
	public LayoutInflater(Context context) => Context = context;

	public Context Context { get; }

	public IFactory Factory { get; set; }

	public LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(newContext) { Factory = Factory };

	public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

	public View Inflate(int resource, ViewGroup root, bool attachToRoot)
	{
		var view = Build(Context.Resources.GetXml(resource).Root);
		if (root != null && attachToRoot)
		{
			root.AddView(view);
			return root;
		}
		return view;
	}

	private View Build(XElement element)
	{
		var attrs = new XmlAttributeSet(element);
		var view = Factory?.OnCreateView(element.Name.LocalName, Context, attrs) ?? CreateView(element.Name.LocalName, null, attrs);
		if (view is ViewGroup group)
		{
			foreach (var child in element.Elements())
			{
				if (child.Name.LocalName == "include")
				{
					// Only the layout attribute of an include is read here, while Android also
					// applies its id and layout attributes to the included root.
					Inflate(Context.Resources.GetIdentifier(new XmlAttributeSet(child).GetAttributeValue(null, "layout"), "layout", null), group, true);
				}
				else
				{
					group.AddView(Build(child));
				}
			}
		}
		return view;
	}

	public View CreateView(string name, string prefix, IAttributeSet attrs) => (View)Activator.CreateInstance(ResolveViewType(prefix + name), Context, attrs);

	public static Type ResolveViewType(string name)
	{
		var names = name.Contains('.')
			? new[] { name.StartsWith("Mvx.") ? "Cirrious.MvvmCross.Binding.Droid.Views." + name.Substring(4) : name }
			: new[] { "Android.Widget." + name, "Android.Views." + name, "Android.Webkit." + name };
		return names.SelectMany(n => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(n, false, true))).First(t => t != null);
	}

	public interface IFactory
	{
		View OnCreateView(string name, Context context, IAttributeSet attrs);
	}
}
