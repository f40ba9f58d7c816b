/*
 * Holds the site cookie; App registers it as one shared singleton.
 */
using System.Net;
using Client.Core.Portable.Interfaces;

namespace Client.Core.Portable.Classes
{
	public class AppState : IAppState
	{
		public Cookie SiteCookie { get; set; }
	}
}
