/*
 * Supplies the API base URL and the folder holding bundle archives.
 */
namespace Client.Core.Portable.Interfaces
{
	public interface IAppEnvironment
	{
		string ApiUrl { get; }

		string BundlesFolder { get; }
	}
}
