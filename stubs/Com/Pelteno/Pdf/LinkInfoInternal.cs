// Stand-in for the PDF viewer Java binding: a link to a page of the same document (0-based).
namespace Com.Pelteno.Pdf
{
	public class LinkInfoInternal : LinkInfo
	{
		public int PageNumber { get; set; }
	}
}
