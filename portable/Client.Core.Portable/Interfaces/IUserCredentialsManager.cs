/*
 * Adds saving a login and token, and clearing them, to credential reading.
 */
namespace Client.Core.Portable.Interfaces
{
	public interface IUserCredentialsManager : IUserCredentialsProvider
	{
		void Save(string login, string token);

		void Clear();
	}
}
