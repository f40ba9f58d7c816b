// Stand-in for the PDF viewer Java binding: shows view indices (a page or a spread) and takes the host's taps.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Host;
using Android.Widget;

namespace Com.Pelteno.Pdf
{
	public class PeltenoPDFReaderView : AdapterView<IAdapter>
	{
		private readonly List<IPeltenoPDFReaderViewListener> _listeners = new List<IPeltenoPDFReaderViewListener>();
		private readonly List<LinkInfoVisitor> _visitors = new List<LinkInfoVisitor>();
		private List<PeltenoPDFPageView> _pages = new List<PeltenoPDFPageView>();
		private int _offset;
		private int _index;
		private bool _linksEnabled;
		private string _selectedId;

		public PeltenoPDFReaderView(Context context, int offset) : base(context)
		{
			_offset = offset;
		}

		public PagesMode PagesMode { get; set; }
		public ReaderMode ViewMode { get; set; }
		public IPeltenoPDFView CurrentDrawPageView { get; private set; }
		public IList<IPeltenoPDFView> LoadedPages => _pages.ToList<IPeltenoPDFView>();
		private bool Single => PagesMode == PagesMode.Single;

		public int DisplayedViewIndex
		{
			get => _index;
			set
			{
				_index = value;
				Refresh();
				_listeners.ForEach(l => l.OnMoveToChild(_index));
			}
		}

		public void Refresh()
		{
			_index = Math.Max(0, Math.Min(_index, (Single ? Adapter.Count : (Adapter.Count - _offset + 1) / 2) - 1));
			ResetupChildren();
		}

		public void ResetupChildren()
		{
			var old = _pages;
			int first = Single ? _index : 2 * _index + _offset;
			_pages = Enumerable.Range(first, Single ? 1 : 2).Where(page => page >= 0 && page < Adapter.Count)
				.Select(page => (PeltenoPDFPageView)Adapter.GetView(page, old.FirstOrDefault(p => p.Page == page), this)).ToList();
			RemoveAllViews();
			_pages.ForEach(AddView);
			SelectRectangle(0, _selectedId);
		}

		public void SetOffset(int offset)
		{
			_offset = offset;
			if (_pages.Count > 0)
			{
				Refresh();
			}
		}

		public void SetLinksEnabled(bool enabled) => _linksEnabled = enabled;
		public void AddLinkInfoVisitor(LinkInfoVisitor visitor) => _visitors.Add(visitor);
		public void AddListener(IPeltenoPDFReaderViewListener listener) => _listeners.Add(listener);
		public void UnSelectRectangle() => SelectRectangle(0, null);

		public void SelectRectangle(int page, string id)
		{
			_selectedId = id;
			_pages.ForEach(p => p.SelectedRectangleId = id);
		}

		public void CancelDrawingRectangle()
		{
			CurrentDrawPageView?.DrawingRectangle = null;
			CurrentDrawPageView = null;
			ViewMode = ReaderMode.Viewing;
		}

		protected internal override string ScreenState() => " view " + _index + (ViewMode == ReaderMode.Drawing ? " [drawing]" : "");

		public void Tap()
		{
			lock (Device.UiLock)
			{
				_listeners.ForEach(l => l.OnTapMainDocArea());
			}
		}

		public bool FollowLink(int n)
		{
			lock (Device.UiLock)
			{
				var core = ((PeltenoPDFPageAdapter)Adapter).Core;
				var link = _pages.SelectMany(p => core.GetPageLinks(p.Page)).ElementAtOrDefault(n);
				if (!_linksEnabled || link == null)
				{
					return false;
				}
				foreach (var visitor in _visitors)
				{
					if (link is LinkInfoInternal internalLink)
					{
						visitor.VisitInternal(internalLink);
					}
					else if (link is LinkInfoRemote remoteLink)
					{
						visitor.VisitRemote(remoteLink);
					}
					else
					{
						visitor.VisitExternal((LinkInfoExternal)link);
					}
				}
				return true;
			}
		}

		public bool DrawRectangle(int page, RectF rect)
		{
			lock (Device.UiLock)
			{
				var view = _pages.FirstOrDefault(p => p.Page == page);
				if (ViewMode != ReaderMode.Drawing || view == null)
				{
					return false;
				}
				CurrentDrawPageView?.DrawingRectangle = null;
				view.DrawingRectangle = rect;
				CurrentDrawPageView = view;
				return true;
			}
		}
	}
}
