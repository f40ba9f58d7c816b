// Stand-in for the PDF viewer Java binding: makes a page view for a page (0-based) and tells the listener.
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Com.Pelteno.Pdf
{
	public class PeltenoPDFPageAdapter : BaseAdapter
	{
		private readonly IPeltenoPDFLoadPageListener _listener;

		public PeltenoPDFPageAdapter(Context context, PeltenoPDFCore core, IPeltenoPDFLoadPageListener listener)
		{
			Core = core;
			_listener = listener;
		}

		public bool Divide { get; set; }
		internal PeltenoPDFCore Core { get; }
		public override int Count => Core.CountPages();
		public override Java.Lang.Object GetItem(int position) => null;
		public override long GetItemId(int position) => position;

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var page = convertView as PeltenoPDFPageView ?? new PeltenoPDFPageView(parent.Context, position);
			_listener.OnLoadPage(page);
			return page;
		}

		public void ClearPageSizes()
		{
		}
	}
}
