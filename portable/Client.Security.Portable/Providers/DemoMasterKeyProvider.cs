namespace Client.Security.Portable.Providers
{
	public class DemoMasterKeyProvider : Interfaces.IDemoMasterKeyProvider
	{
	}
}
