using System.Text;

namespace Client.Core.Portable.Helpers
{
	public static class EncodingHelper
	{
		public static Encoding DefaultEncoding => Encoding.UTF8;
	}
}
