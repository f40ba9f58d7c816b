/*
 * A tab that exposes the navigation history it owns.
 */
using Client.UI.Portable.Classes;

namespace Client.UI.Portable.Interfaces
{
	public interface ITab
	{
		History History { get; }
	}
}
