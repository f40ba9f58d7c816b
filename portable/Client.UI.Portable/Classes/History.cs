using System.Collections.Generic;
using System.Threading.Tasks;
using Client.UI.Portable.Interfaces;

namespace Client.UI.Portable.Classes
{
	public class History
	{
		private readonly List<IPage> _pages = new List<IPage>();

		public History(ITab tab)
		{
			Tab = tab;
		}

		public ITab Tab { get; private set; }

		public IPage CurrentPage
		{
			get
			{
				lock (_pages)
				{
					return _pages.Count > 0 ? _pages[_pages.Count - 1] : null;
				}
			}
		}

		public void Push(IPage page)
		{
			IPage removed = null;
			lock (_pages)
			{
				var current = CurrentPage;
				if (current != null)
				{
					current.IsActive = false;
					if (!current.IsShouldNotBeRemoved)
					{
						_pages.Remove(current);
						removed = current;
					}
				}

				_pages.Add(page);
				page.IsActive = true;
			}

			if (removed != null)
			{
				UiThread.Run(removed.Dispose);
			}
			UiThread.Run(page.Show);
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
				_pages.Remove(current);
				current.IsActive = false;
				previous = CurrentPage;
				previous.IsActive = true;
			}

			UiThread.Run(current.Dispose);
			UiThread.Run(previous.Show);
			previous.ViewModel.Resume();
			return true;
		}

		public virtual Task Clear()
		{
			List<IPage> pages;
			lock (_pages)
			{
				pages = new List<IPage>(_pages);
				_pages.Clear();
			}

			foreach (var page in pages)
			{
				page.IsActive = false;
				UiThread.Run(page.Dispose);
			}

			return Task.CompletedTask;
		}
	}
}
