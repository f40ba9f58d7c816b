// Stand-in for the PDF viewer Java binding: the document, read with PdfPig (pages, outline, search, links).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Actions;
using UglyToad.PdfPig.Annotations;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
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
			Bookmarks bookmarks;
			if (_document.TryGetBookmarks(out bookmarks))
			{
				AddOutline(bookmarks.Roots, 0);
			}
		}

		public PagesMode PagesMode { get; set; }

		public bool HasOutline
		{
			get { return _outline.Count > 0; }
		}

		public int CountPages()
		{
			return _document.NumberOfPages;
		}

		public OutlineItem[] GetOutline()
		{
			return _outline.ToArray();
		}

		private void AddOutline(IEnumerable<BookmarkNode> nodes, int level)
		{
			foreach (var node in nodes)
			{
				var document = node as DocumentBookmarkNode;
				var uri = node as UriBookmarkNode;
				_outline.Add(new OutlineItem { Title = node.Title, Level = level, Page = document != null ? document.PageNumber - 1 : -1, Link = uri != null ? uri.Uri : null });
				AddOutline(node.Children, level + 1);
			}
		}

		public RectF[] SearchPage(int page, string text)
		{
			lock (_document)
			{
				var pdfPage = _document.GetPage(page + 1);
				var owners = pdfPage.Letters.SelectMany(l => l.Value.Select(c => l)).ToList();
				var content = string.Concat(pdfPage.Letters.Select(l => l.Value));
				var boxes = new List<RectF>();
				for (int at = content.IndexOf(text, StringComparison.OrdinalIgnoreCase); text != "" && at >= 0; at = content.IndexOf(text, at + text.Length, StringComparison.OrdinalIgnoreCase))
				{
					var hit = owners.Skip(at).Take(text.Length).Select(l => l.GlyphRectangle).ToList();
					boxes.Add(ToRect(pdfPage, new PdfRectangle(hit.Min(r => r.Left), hit.Min(r => r.Bottom), hit.Max(r => r.Right), hit.Max(r => r.Top))));
				}
				return boxes.ToArray();
			}
		}

		public LinkInfo[] GetPageLinks(int page)
		{
			lock (_document)
			{
				var pdfPage = _document.GetPage(page + 1);
				var links = new List<LinkInfo>();
				foreach (var annotation in pdfPage.GetAnnotations().Where(a => a.Type == AnnotationType.Link))
				{
					var uri = annotation.Action as UriAction;
					var goTo = annotation.Action as AbstractGoToAction;
					var remote = annotation.Action as GoToRAction;
					LinkInfo link = uri != null ? new LinkInfoExternal { Url = uri.Uri } : null;
					if (remote != null)
					{
						link = new LinkInfoRemote { FileSpec = remote.Filename, PageNumber = remote.Destination == null ? 0 : remote.Destination.PageNumber - 1 };
					}
					else if (goTo != null)
					{
						link = new LinkInfoInternal { PageNumber = goTo.Destination.PageNumber - 1 };
					}
					if (link != null)
					{
						link.Rect = ToRect(pdfPage, annotation.Rectangle);
						links.Add(link);
					}
				}
				return links.ToArray();
			}
		}

		private static RectF ToRect(Page page, PdfRectangle r)
		{
			return new RectF((float)r.Left, (float)(page.Height - r.Top), (float)r.Right, (float)(page.Height - r.Bottom));
		}

		public void OnDestroy()
		{
			_document.Dispose();
		}
	}
}
