/*
 * Declares IBundleDownloadSessionFactory, an interface that has no members.
 */
namespace Client.BundleServices.Portable.Interfaces.BundleDownload
{
	public interface IBundleDownloadSessionFactory
	{
	}
}
