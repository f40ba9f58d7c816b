/*
 * Declares ICollectionGroupFromCacheConverter, an interface that has no members.
 */
namespace Client.Core.Portable.Interfaces
{
	public interface ICollectionGroupFromCacheConverter
	{
	}
}
