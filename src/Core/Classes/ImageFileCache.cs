namespace Client.Core.Android.Classes
{
	public class ImageFileCache : Portable.Interfaces.Cache.IImageFileCache
	{
	}
}
