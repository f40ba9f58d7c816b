using System;

namespace Client.BundleServices.Portable.Helpers
{
	public static class BundleUriHelper
	{
		public static bool IsBundleUri(string uri) => uri.StartsWith("azbundle:", StringComparison.OrdinalIgnoreCase);
	}
}
