/*
 * The navigation contract: the tab in use, and opening URIs toward a target.
 */
using System.Threading.Tasks;
using Client.UI.Portable.Enums;

namespace Client.UI.Portable.Interfaces
{
	public interface INavigator
	{
		ITab Tab { get; }

		Task Navigate(string uri, Target target = Target.Self);
	}
}
