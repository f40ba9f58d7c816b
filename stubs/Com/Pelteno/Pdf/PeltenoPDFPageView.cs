// Stand-in for the PDF viewer Java binding: one page of the reader, its note rectangles and drawn rectangle.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Com.Pelteno.Pdf
{
	public class PeltenoPDFPageView : View, IPeltenoPDFView
	{
		public PeltenoPDFPageView(Context context, int page) : base(context)
		{
			Page = page;
		}

		public int Page { get; }
		public RectF DrawingRectangle { get; set; }
		public IList<ReaderViewSelection> Rectangles { get; private set; } = new List<ReaderViewSelection>();
		internal string SelectedRectangleId { get; set; }
		public string SelectedId => Rectangles.Any(r => r.Id == SelectedRectangleId) ? SelectedRectangleId : null;
		public void SetRectangles(IList<ReaderViewSelection> rectangles) => Rectangles = rectangles.ToList();

		protected internal override string ScreenState() => " page " + (Page + 1) + (Rectangles.Count > 0 ? " notes " + string.Join(",", Rectangles.Select(r => r.Id == SelectedId ? "[" + r.Id + "]" : r.Id)) : "") + (DrawingRectangle != null ? " drawn" : "");
	}
}
