namespace Client.Security.Android.Classes.KeyProviders
{
	public class KeyProviderFactory : Portable.Interfaces.IKeyProviderFactory
	{
	}
}
