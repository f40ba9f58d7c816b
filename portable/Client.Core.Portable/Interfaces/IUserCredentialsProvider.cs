namespace Client.Core.Portable.Interfaces
{
	public interface IUserCredentialsProvider
	{
		string Login { get; }

		string Token { get; }

		bool IsSignedIn { get; }
	}
}
