// Stand-in for Mono.Android: android.view.LayoutInflater reading Resources/layout/<name>.xml into views.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views;

public class LayoutInflater : Java.Lang.Object
{
	private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

	public LayoutInflater(Context context) => Context = context;

	public Context Context { get; private set; }

	public IFactory Factory { get; set; }

	public static LayoutInflater From(Context context) => new LayoutInflater(context);

	public virtual LayoutInflater CloneInContext(Context newContext)
	{
		return new LayoutInflater(newContext) { Factory = Factory };
	}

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
		var name = element.Name.LocalName;
		var attrs = new XmlAttributeSet(element);
		var view = (Factory == null ? null : Factory.OnCreateView(name, Context, attrs)) ?? CreateView(name, null, attrs);
		var group = view as ViewGroup;
		foreach (var child in group == null ? new XElement[0] : element.Elements())
		{
			if (child.Name.LocalName == "include")
			{
				var layout = new XmlAttributeSet(child).GetAttributeValue(null, "layout");
				Inflate(Context.Resources.GetIdentifier(layout, "layout", null), group, true);
			}
			else
			{
				group.AddView(Build(child));
			}
		}
		return view;
	}

	public View CreateView(string name, string prefix, IAttributeSet attrs)
	{
		var type = ResolveViewType((prefix ?? "") + name);
		if (type == null)
		{
			throw new InflateException("Unknown view class " + name);
		}
		var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
		return ctor != null
			? (View)ctor.Invoke(new object[] { Context, attrs })
			: (View)Activator.CreateInstance(type, Context);
	}

	public static Type ResolveViewType(string name)
	{
		lock (Types)
		{
			Type type;
			if (Types.TryGetValue(name, out type))
			{
				return type;
			}
			var names = name.Contains('.')
				? new[] { name.StartsWith("Mvx.") ? "Cirrious.MvvmCross.Binding.Droid.Views." + name.Substring(4) : name }
				: new[] { "Android.Widget." + name, "Android.Views." + name, "Android.Webkit." + name };
			type = AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(AllTypes)
				.FirstOrDefault(t => names.Any(n => string.Equals(t.FullName, n, StringComparison.OrdinalIgnoreCase)));
			return Types[name] = type;
		}
	}

	private static IEnumerable<Type> AllTypes(Assembly assembly)
	{
		try
		{
			return assembly.GetTypes();
		}
		catch (ReflectionTypeLoadException e)
		{
			return e.Types.Where(t => t != null);
		}
	}

	public interface IFactory
	{
		View OnCreateView(string name, Context context, IAttributeSet attrs);
	}
}
