/*
 * An empty implementation of IBundleSourceFactory, which declares no members.
 */
using Client.BundleServices.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class StandaloneBundleSourceFactory : IBundleSourceFactory
	{
	}
}
