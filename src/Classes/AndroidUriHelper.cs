/*
 * Static settings for a local HTTP address, with host and port combined into one base URI.
 */
using System;

namespace Client.UI.Android.Classes
{
	public static class AndroidUriHelper
	{
		public static string LocalHostUri = "http://localhost";

		public static int LocalServerPort = 8080;

		public static string LocalHostUriWithPort = String.Format(LocalHostUri + ":{0}/", LocalServerPort);
	}
}
