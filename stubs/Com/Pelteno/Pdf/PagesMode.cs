// Stand-in for the PDF viewer Java binding: one page or two-page spreads a view index.
namespace Com.Pelteno.Pdf
{
	public enum PagesMode
	{
		Single,
		Multiply
	}
}
