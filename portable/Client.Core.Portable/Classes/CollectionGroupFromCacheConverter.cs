namespace Client.Core.Portable.Classes
{
	public class CollectionGroupFromCacheConverter : Interfaces.ICollectionGroupFromCacheConverter
	{
	}
}
