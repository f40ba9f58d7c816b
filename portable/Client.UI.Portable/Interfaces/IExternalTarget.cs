/*
 * Hands a URI off to be opened outside the app's own pages.
 */
namespace Client.UI.Portable.Interfaces
{
	public interface IExternalTarget
	{
		void Open(string uri);
	}
}
