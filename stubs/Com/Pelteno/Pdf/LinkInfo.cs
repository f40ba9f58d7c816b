// Stand-in for the PDF viewer Java binding: a link area of a page (page points, top-left origin).
using Android.Graphics;

namespace Com.Pelteno.Pdf
{
	public abstract class LinkInfo
	{
		public RectF Rect { get; set; }
	}
}
