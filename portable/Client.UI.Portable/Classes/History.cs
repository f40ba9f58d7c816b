/*
 * Keeps one tab's stack of pages, with the last page as the current one, and moves activity
 * between them. Pushing deactivates the current page, and removes it unless it is flagged to stay.
 * Going back disposes the current page and shows the previous one again. Active flags change at
 * once, while Show and Dispose are posted to the UI thread.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Client.UI.Portable.Interfaces;

namespace Client.UI.Portable.Classes
{
	public class History
	{
		private readonly List<IPage> _pages = new List<IPage>();

		public History(ITab tab)
		{
		}

		public IPage CurrentPage
		{
			get
			{
				lock (_pages)
				{
					return _pages.LastOrDefault();
				}
			}
		}

		public void Push(IPage page)
		{
			var current = CurrentPage;
			lock (_pages)
			{
				_pages.Add(page);
			}
			if (current != null)
			{
				// A page flagged IsShouldNotBeRemoved stays in the stack, inactive, so going back
				// can return to it.
				Close(current, !current.IsShouldNotBeRemoved);
			}
			Open(page);
		}

		public bool GoBack()
		{
			IPage current, previous;
			lock (_pages)
			{
				if (_pages.Count < 2)
				{
					return false;
				}
				current = _pages[_pages.Count - 1];
				previous = _pages[_pages.Count - 2];
			}
			Close(current, true);
			Open(previous);
			// Resume lets the returning view model refresh; the collection page, for example,
			// reloads its bundles.
			previous.ViewModel.Resume();
			return true;
		}

		public virtual Task Clear()
		{
			List<IPage> pages;
			lock (_pages)
			{
				pages = _pages.ToList();
			}
			// Works on a copy because Close removes pages from the list while it iterates.
			pages.ForEach(page => Close(page, true));
			return Task.CompletedTask;
		}

		private void Close(IPage page, bool remove)
		{
			page.IsActive = false;
			if (remove)
			{
				lock (_pages)
				{
					_pages.Remove(page);
				}
				UiThread.Run(page.Dispose);
			}
		}

		private void Open(IPage page)
		{
			page.IsActive = true;
			UiThread.Run(page.Show);
		}
	}
}
