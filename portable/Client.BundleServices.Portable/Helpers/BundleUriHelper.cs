/*
 * Recognises bundle URIs by their azbundle: prefix, in any letter case.
 */
using System;

namespace Client.BundleServices.Portable.Helpers
{
	public static class BundleUriHelper
	{
		public static bool IsBundleUri(string uri)
		{
			return uri.StartsWith("azbundle:", StringComparison.OrdinalIgnoreCase);
		}
	}
}
