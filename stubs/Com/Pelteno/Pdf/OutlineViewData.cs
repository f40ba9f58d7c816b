// Stand-in for the PDF viewer Java binding: outline items and list position shared between screens.
namespace Com.Pelteno.Pdf
{
	public class OutlineViewData
	{
		private static readonly OutlineViewData _instance = new OutlineViewData();

		public OutlineItem[] Items { get; set; }
		public int Position { get; set; }
		public static OutlineViewData Get() => _instance;
	}
}
