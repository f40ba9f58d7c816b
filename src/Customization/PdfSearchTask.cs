/*
 * PDF text search that, on a hit, moves the current PdfView to the found page, turning the
 * zero-based result into a one-based page. It then calls ResetupChildren on the reader view. If
 * the shown fragment is not a PdfView, only that last call happens.
 */
using Android.Content;
using Client.UI.Android.Classes;
using Client.UI.Android.Views;
using Cirrious.CrossCore;
using Com.Pelteno.Pdf;

namespace Client.UI.Android.Customization
{
	public class PdfSearchTask : SearchTask
	{
		private readonly PeltenoPDFReaderView _readerView;

		public PdfSearchTask(Context context, PeltenoPDFCore core, PeltenoPDFReaderView readerView)
			: base(context, core)
		{
			_readerView = readerView;
		}

		protected override void OnTextFound(SearchTaskResult result)
		{
			var pdfView = Mvx.Resolve<IFragmentHost>().CurrentFragment as PdfView;
			if (pdfView != null)
			{
				pdfView.GoToPage(result.PageNumber + 1);
			}
			_readerView.ResetupChildren();
		}
	}
}
