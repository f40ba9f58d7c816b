/*
 * Formats a PDF view's zero-based page as a one-based string, or returns null without a view.
 */
using Com.Pelteno.Pdf;

namespace Client.UI.Android.Views
{
	public static class PdfPageExtensions
	{
		public static string GetPageNumber(this IPeltenoPDFView page)
		{
			if (page != null) 
				return string.Format("{0}", (page.Page + 1));
			
			return null;
		}
	}
}
