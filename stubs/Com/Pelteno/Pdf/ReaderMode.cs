// Stand-in for the PDF viewer Java binding: whether a drag turns pages or draws a rectangle.
namespace Com.Pelteno.Pdf
{
	public enum ReaderMode
	{
		Viewing,
		Drawing
	}
}
