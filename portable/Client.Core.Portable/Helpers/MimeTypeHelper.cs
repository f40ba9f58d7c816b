/*
 * Guesses a MIME type from a path's extension and tests for HTML.
 */
using System.IO;

namespace Client.Core.Portable.Helpers
{
	public static class MimeTypeHelper
	{
		public static string FromPath(string path)
		{
			// The query and fragment are cut off first, so a.PDF?page=2 gives .pdf. An unknown or
			// missing extension gives application/octet-stream.
			switch (Path.GetExtension(path.Split('?', '#')[0]).ToLowerInvariant())
			{
				case ".pdf": return "application/pdf";
				case ".htm":
				case ".html": return "text/html";
				case ".png": return "image/png";
				case ".jpg":
				case ".jpeg": return "image/jpeg";
				case ".css": return "text/css";
				case ".js": return "application/javascript";
				default: return "application/octet-stream";
			}
		}

		public static bool IsHtml(string mimeType)
		{
			return mimeType == "text/html";
		}
	}
}
