/*
 * Signs in with a login and password and yields a token string.
 */
using System.Threading.Tasks;

namespace Client.DataProviders.Portable.Interfaces
{
	public interface IAuthorizationProvider
	{
		Task<string> Login(string login, string password);
	}
}
