namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class V10RestApiLeaseProvider : Client.DataProviders.Portable.Interfaces.ILeaseProvider
	{
	}
}
