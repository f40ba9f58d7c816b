namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class V10RestApiBundleProvider : Client.DataProviders.Portable.Interfaces.IV10RestApiBundleProvider
	{
	}
}
