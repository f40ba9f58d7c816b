// Stand-in for the PDF viewer Java binding: finds the next page (0-based) holding a text, at once.
using Android.Content;

namespace Com.Pelteno.Pdf
{
	public abstract class SearchTask : Java.Lang.Object
	{
		private readonly PeltenoPDFCore _core;

		protected SearchTask(Context context, PeltenoPDFCore core)
		{
			_core = core;
		}

		protected abstract void OnTextFound(SearchTaskResult result);

		public void Go(string text, int direction, int displayPage, int searchPage)
		{
			for (int page = direction != 0 ? searchPage + direction : displayPage; page >= 0 && page < _core.CountPages(); page += direction != 0 ? direction : 1)
			{
				if (_core.SearchPage(page, text))
				{
					SearchTaskResult.Set(new SearchTaskResult(page));
					OnTextFound(SearchTaskResult.Get());
					return;
				}
			}
		}
	}
}
