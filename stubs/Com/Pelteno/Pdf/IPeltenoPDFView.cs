// Stand-in for the PDF viewer Java binding: a page view (Page 0-based) with its note rectangles.
using System.Collections.Generic;
using Android.Graphics;

namespace Com.Pelteno.Pdf
{
	public interface IPeltenoPDFView
	{
		int Page { get; }
		RectF DrawingRectangle { get; set; }
		IList<ReaderViewSelection> Rectangles { get; }
		string SelectedId { get; }
		void SetRectangles(IList<ReaderViewSelection> rectangles);
	}
}
