/*
 * Android class for IImageFileCache; it declares no members of its own.
 */
using Client.Core.Portable.Interfaces.Cache;

namespace Client.Core.Android.Classes
{
	public class ImageFileCache : IImageFileCache
	{
	}
}
