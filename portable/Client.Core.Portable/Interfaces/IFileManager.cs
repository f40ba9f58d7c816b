/*
 * Exposes the folder under which the app keeps its files, including bundles.
 */
namespace Client.Core.Portable.Interfaces
{
	public interface IFileManager
	{
		string FilesFolder { get; }
	}
}
