// Stand-in for the PDF viewer Java binding: the last search hit (page 0-based).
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

		public SearchTaskResult(int pageNumber)
		{
			PageNumber = pageNumber;
		}

		public int PageNumber { get; }
		public static SearchTaskResult Get() => _current;
		public static void Set(SearchTaskResult result) => _current = result;
	}
}
