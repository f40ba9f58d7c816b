/*
 * An empty implementation of ICollectionGroupFromCacheConverter, which declares no members.
 */
using Client.Core.Portable.Interfaces;

namespace Client.Core.Portable.Classes
{
	public class CollectionGroupFromCacheConverter : ICollectionGroupFromCacheConverter
	{
	}
}
