/*
 * Android class for ISoftwareKeyServiceFactory; it declares no members of its own.
 */
using Client.Security.Portable.Interfaces;

namespace Client.Security.Android.Classes.SoftwareKey
{
	public class SoftwareKeyServiceFactory : ISoftwareKeyServiceFactory
	{
	}
}
