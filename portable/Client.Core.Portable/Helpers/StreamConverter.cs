/*
 * Wraps a byte array in a writable stream whose buffer stays exposed.
 */
using System.IO;

namespace Client.Core.Portable.Helpers
{
	public static class StreamConverter
	{
		public static Stream ToStream(byte[] data)
		{
			return new MemoryStream(data, 0, data.Length, true, true);
		}
	}
}
