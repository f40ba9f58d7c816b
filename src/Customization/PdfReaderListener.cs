/*
 * Handles reader events. A tap on the main document area toggles the seek bar, hiding it when
 * visible and showing it otherwise. Moving to a child page does nothing.
 */
using Android.Views;
using Client.UI.Android.Views;
using Com.Pelteno.Pdf;

namespace Client.UI.Android.Customization
{
	public class PdfReaderListener : Java.Lang.Object, IPeltenoPDFReaderViewListener
	{
		private readonly PdfView _pdfView;

		public PdfReaderListener(PdfView pdfView)
		{
			_pdfView = pdfView;
		}

		public void OnTapMainDocArea()
		{
			if (_pdfView.SeekBar.Visibility == ViewStates.Visible)
			{
				_pdfView.HideSeekBar();
			}
			else
			{
				_pdfView.ShowSeekBar();
			}
		}

		public void OnMoveToChild(int i)
		{
		}
	}
}
