/*
 * An enumeration of selection kinds; Feed is its only value.
 */
namespace Client.Core.Portable.Enums
{
	public enum SelectionType
	{
		Feed
	}
}
