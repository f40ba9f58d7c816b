/*
 * Carries the page index parsed from a PDF request URI.
 */
namespace Client.Core.Portable.Helpers
{
	public class PdfRequest
	{
		public int PageIndex { get; set; }
	}
}
