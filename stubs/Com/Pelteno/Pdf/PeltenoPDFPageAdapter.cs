// Stand-in for the PDF viewer Java binding: makes a page view for a page (0-based) and tells the listener.
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Com.Pelteno.Pdf
{
	public class PeltenoPDFPageAdapter : BaseAdapter
	{
		private readonly Context _context;
		private readonly IPeltenoPDFLoadPageListener _listener;

		public PeltenoPDFPageAdapter(Context context, PeltenoPDFCore core, IPeltenoPDFLoadPageListener listener)
		{
			_context = context;
			Core = core;
			_listener = listener;
		}

		public bool Divide { get; set; }

		internal PeltenoPDFCore Core { get; private set; }

		public override int Count
		{
			get { return Core.CountPages(); }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return null;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var page = convertView as PeltenoPDFPageView;
			if (page == null || page.Page != position)
			{
				page = new PeltenoPDFPageView(_context, position);
			}
			if (_listener != null)
			{
				_listener.OnLoadPage(page);
			}
			return page;
		}

		public void ClearPageSizes()
		{
		}
	}
}
