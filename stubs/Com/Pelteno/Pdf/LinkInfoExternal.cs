// Stand-in for the PDF viewer Java binding: a link to a URI.
namespace Com.Pelteno.Pdf
{
	public class LinkInfoExternal : LinkInfo
	{
		public string Url { get; set; }
	}
}
