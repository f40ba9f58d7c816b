/*
 * English error prefixes passed to PageViewModel.Load, whose HandleError shows them followed by a
 * colon and the exception message.
 */
namespace Portable.Localization
{
	public static class ErrorMessages
	{
		public const string Title = "Error";

		public const string AtNavigation = "Cannot open the page";

		public const string AtContentLoading = "Cannot load the content";

		public const string AtPdfContentRendering = "Cannot show the PDF document";

		public const string AtFeedLoading = "Cannot load the feed";

		public const string AtCollectionLoading = "Cannot load the collection";

		public const string AtBundleDeleting = "Cannot delete the bundle";
	}
}
