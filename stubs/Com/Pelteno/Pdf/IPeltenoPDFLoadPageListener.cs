// Stand-in for the PDF viewer Java binding: told when the adapter has made a page view.
namespace Com.Pelteno.Pdf
{
	public interface IPeltenoPDFLoadPageListener
	{
		void OnLoadPage(IPeltenoPDFView page);
	}
}
