/*
 * Android class for IKeyProviderFactory; it declares no members of its own.
 */
using Client.Security.Portable.Interfaces;

namespace Client.Security.Android.Classes.KeyProviders
{
	public class KeyProviderFactory : IKeyProviderFactory
	{
	}
}
