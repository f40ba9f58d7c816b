/*
 * A read-only view of the stored token and of whether someone is signed in.
 */
namespace Client.Core.Portable.Interfaces
{
	public interface IUserCredentialsProvider
	{
		string Token { get; }

		bool IsSignedIn { get; }
	}
}
