// Stand-in for the PDF viewer Java binding: told about taps and page changes of the reader.
namespace Com.Pelteno.Pdf
{
	public interface IPeltenoPDFReaderViewListener
	{
		void OnMoveToChild(int i);
		void OnTapMainDocArea();
	}
}
