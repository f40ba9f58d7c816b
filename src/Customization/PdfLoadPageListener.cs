/*
 * When the PDF library loads a page, asks PdfView to draw the selections whose PageNumber matches
 * that page's number.
 */
using System.Linq;
using Client.UI.Android.Views;
using Com.Pelteno.Pdf;

namespace Client.UI.Android.Customization
{
	public class PdfLoadPageListener : Java.Lang.Object, IPeltenoPDFLoadPageListener
	{
		private readonly PdfView _pdfView;

		public PdfLoadPageListener(PdfView pdfView)
		{
			_pdfView = pdfView;
		}

		public void OnLoadPage(IPeltenoPDFView page)
		{
			_pdfView.DrawSelections(page,
				_pdfView.ViewModel.Selections.Where(x => x.PageNumber == page.GetPageNumber()));
		}
	}
}
