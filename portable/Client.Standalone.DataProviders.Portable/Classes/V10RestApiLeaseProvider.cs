/*
 * An empty implementation of ILeaseProvider, which declares no members.
 */
using Client.DataProviders.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class V10RestApiLeaseProvider : ILeaseProvider
	{
	}
}
