namespace Client.Security.Android.Classes.SoftwareKey
{
	public class SoftwareKeyServiceFactory : Portable.Interfaces.ISoftwareKeyServiceFactory
	{
	}
}
