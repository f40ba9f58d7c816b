/*
 * Declares ICryptorFactory, an interface that has no members.
 */
namespace Client.Security.Portable.Interfaces
{
	public interface ICryptorFactory
	{
	}
}
