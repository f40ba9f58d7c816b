// Stand-in for the PDF viewer Java binding: a note rectangle on a page (page points) and its id.
using Android.Graphics;

namespace Com.Pelteno.Pdf
{
	public class ReaderViewSelection
	{
		public RectF Rect { get; set; }
		public string Id { get; set; }
	}
}
