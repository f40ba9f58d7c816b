namespace Client.Core.Android.Classes.Cache.Database
{
	public class DbCacheContextFactory : Portable.Interfaces.Cache.ICacheContextFactory
	{
	}
}
