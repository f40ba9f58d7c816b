/*
 * An empty implementation of IDemoMasterKeyProvider, which declares no members.
 */
using Client.Security.Portable.Interfaces;

namespace Client.Security.Portable.Providers
{
	public class DemoMasterKeyProvider : IDemoMasterKeyProvider
	{
	}
}
