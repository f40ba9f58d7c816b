/*
 * Android class for ICacheContextFactory; it declares no members of its own.
 */
using Client.Core.Portable.Interfaces.Cache;

namespace Client.Core.Android.Classes.Cache.Database
{
	public class DbCacheContextFactory : ICacheContextFactory
	{
	}
}
