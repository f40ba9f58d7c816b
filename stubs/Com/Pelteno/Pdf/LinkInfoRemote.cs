// Stand-in for the PDF viewer Java binding: a link to a page (0-based) of another PDF file.
namespace Com.Pelteno.Pdf
{
	public class LinkInfoRemote : LinkInfo
	{
		public string FileSpec { get; set; }
		public int PageNumber { get; set; }
	}
}
