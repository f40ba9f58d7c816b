/*
 * Android class for ICryptorFactory; it declares no members of its own.
 */
using Client.Security.Portable.Interfaces;

namespace Client.Security.Android.Classes
{
	public class CryptorFactory : ICryptorFactory
	{
	}
}
