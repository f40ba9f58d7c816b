// Stand-in for the PDF viewer Java binding: the last search hit (page 0-based, hit boxes in page points).
using Android.Graphics;
using Android.Host;

namespace Com.Pelteno.Pdf
{
	public class SearchTaskResult
	{
		private static SearchTaskResult _current;

		static SearchTaskResult()
		{
			Device.Resetting += () => _current = null;
		}

		public SearchTaskResult(int pageNumber, RectF[] searchBoxes)
		{
			PageNumber = pageNumber;
			SearchBoxes = searchBoxes;
		}

		public int PageNumber { get; }
		public RectF[] SearchBoxes { get; }
		public static SearchTaskResult Get() => _current;
		public static void Set(SearchTaskResult result) => _current = result;
	}
}
