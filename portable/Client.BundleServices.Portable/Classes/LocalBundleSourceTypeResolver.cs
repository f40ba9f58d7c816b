/*
 * An empty implementation of ILocalBundleSourceTypeResolver, which declares no members.
 */
using Client.BundleServices.Portable.Interfaces;

namespace Client.BundleServices.Portable.Classes
{
	public class LocalBundleSourceTypeResolver : ILocalBundleSourceTypeResolver
	{
	}
}
