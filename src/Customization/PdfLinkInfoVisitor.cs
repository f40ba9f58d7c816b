/*
 * Follows links tapped in a PDF. Internal links jump within the view, and external ones navigate
 * in the app. Remote ones resolve their file against the current Uri and open it at the target
 * page.
 */
using System;
using System.Threading.Tasks;
using Client.UI.Android.Views;
using Com.Pelteno.Pdf;

namespace Client.UI.Android.Customization
{
	public class PdfLinkInfoVisitor : LinkInfoVisitor
	{
		private readonly PdfView _pdfView;

		public PdfLinkInfoVisitor(PdfView pdfView)
		{
			_pdfView = pdfView;
		}

		public override void VisitInternal(LinkInfoInternal li)
		{
			_pdfView.GoToPage(li.PageNumber + 1);
		}

		public override void VisitExternal(LinkInfoExternal li)
		{
			Task.Run(() => _pdfView.ViewModel.Navigate(li.Url));
		}

		public override void VisitRemote(LinkInfoRemote li)
		{
			var uri = new Uri(new Uri(_pdfView.ViewModel.Uri), li.FileSpec) + "?page=" + (li.PageNumber + 1);
			Task.Run(() => _pdfView.ViewModel.Navigate(uri));
		}
	}
}
