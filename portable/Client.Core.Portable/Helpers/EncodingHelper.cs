/*
 * Exposes UTF-8 as the default encoding for the client's text.
 */
using System.Text;

namespace Client.Core.Portable.Helpers
{
	public static class EncodingHelper
	{
		public static Encoding DefaultEncoding { get { return Encoding.UTF8; } }
	}
}
