namespace Client.Security.Android.Classes
{
	public class CryptorFactory : Portable.Interfaces.ICryptorFactory
	{
	}
}
