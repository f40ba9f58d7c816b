/*
 * The standalone variant of the app environment; it adds nothing to IAppEnvironment.
 */
using Client.Core.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Interfaces
{
	public interface IStandaloneAppEnvironment : IAppEnvironment
	{
	}
}
