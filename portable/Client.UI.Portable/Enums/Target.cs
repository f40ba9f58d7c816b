/*
 * Where a navigation opens: inside the app or externally.
 */
namespace Client.UI.Portable.Enums
{
	public enum Target
	{
		Self,
		External
	}
}
