// Stand-in for the PDF viewer Java binding: a link of a page.
namespace Com.Pelteno.Pdf
{
	public abstract class LinkInfo
	{
	}
}
