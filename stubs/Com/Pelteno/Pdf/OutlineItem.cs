// Stand-in for the PDF viewer Java binding: one bookmark (Page 0-based, or -1 with Link for a URI).
namespace Com.Pelteno.Pdf
{
	public class OutlineItem : Java.Lang.Object
	{
		public string Title { get; set; }
		public int Level { get; set; }
		public int Page { get; set; }
		public string Link { get; set; }
	}
}
