/*
 * Creates new, unloaded pages for the navigator to load and push.
 */
namespace Client.UI.Portable.Interfaces
{
	public interface IPageFactory
	{
		IPage Create();
	}
}
