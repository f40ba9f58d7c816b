/*
 * Declares ICacheContextFactory, an interface that has no members.
 */
namespace Client.Core.Portable.Interfaces.Cache
{
	public interface ICacheContextFactory
	{
	}
}
