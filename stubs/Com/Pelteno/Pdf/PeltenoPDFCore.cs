// Stand-in for the PDF viewer Java binding: the document, read with PdfPig (pages, outline, search, links).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Actions;
using UglyToad.PdfPig.Annotations;
using UglyToad.PdfPig.Outline;

namespace Com.Pelteno.Pdf
{
	public class PeltenoPDFCore : Java.Lang.Object
	{
		private readonly PdfDocument _document;
		private readonly List<OutlineItem> _outline = new List<OutlineItem>();

		public PeltenoPDFCore(Context context, byte[] data)
		{
			_document = PdfDocument.Open(data);
			if (_document.TryGetBookmarks(out var bookmarks))
			{
				AddOutline(bookmarks.Roots, 0);
			}
		}

		public PagesMode PagesMode { get; set; }
		public bool HasOutline => _outline.Count > 0;
		public int CountPages() => _document.NumberOfPages;
		public OutlineItem[] GetOutline() => _outline.ToArray();
		public void OnDestroy() => _document.Dispose();

		private void AddOutline(IEnumerable<BookmarkNode> nodes, int level)
		{
			foreach (var node in nodes)
			{
				_outline.Add(new OutlineItem { Title = node.Title, Level = level, Page = (node as DocumentBookmarkNode)?.PageNumber - 1 ?? -1, Link = (node as UriBookmarkNode)?.Uri });
				AddOutline(node.Children, level + 1);
			}
		}

		public bool SearchPage(int page, string text)
		{
			lock (_document)
			{
				var content = string.Concat(_document.GetPage(page + 1).Letters.Select(l => l.Value));
				return text != "" && content.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
			}
		}

		public LinkInfo[] GetPageLinks(int page)
		{
			lock (_document)
			{
				return _document.GetPage(page + 1).GetAnnotations().Where(a => a.Type == AnnotationType.Link)
					.Select(a => Link(a.Action)).Where(l => l != null).ToArray();
			}
		}

		private static LinkInfo Link(PdfAction action) => action switch
		{
			GoToRAction remote => new LinkInfoRemote { FileSpec = remote.Filename, PageNumber = (remote.Destination?.PageNumber ?? 1) - 1 },
			AbstractGoToAction goTo => new LinkInfoInternal { PageNumber = goTo.Destination.PageNumber - 1 },
			UriAction uri => new LinkInfoExternal { Url = uri.Uri },
			_ => null
		};
	}
}
