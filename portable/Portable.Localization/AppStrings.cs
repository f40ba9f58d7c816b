/*
 * Fixed English UI texts; DeleteBundleText takes the bundle name as format argument {0}.
 */
namespace Portable.Localization
{
	public static class AppStrings
	{
		public const string InformationTitle = "Information";

		public const string CollectionTitle = "My books";

		public const string DeleteBundleTitle = "Delete";

		public const string DeleteBundleText = "Delete \"{0}\" from this device?";
	}
}
