/*
 * Signs a user in with a login and password, and signs them out.
 */
using System.Threading.Tasks;

namespace Client.DataProviders.Portable.Interfaces
{
	public interface ILoginService
	{
		Task Login(string login, string password);

		void Logout();
	}
}
