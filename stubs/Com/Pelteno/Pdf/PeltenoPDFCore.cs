// Stand-in for the PDF viewer Java binding: the document, read with PdfPig (pages, outline, search, links).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Actions;
using UglyToad.PdfPig.Annotations;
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
					boxes.Add(ToRect(pdfPage.Height, new PdfRectangle(hit.Min(r => r.Left), hit.Min(r => r.Bottom), hit.Max(r => r.Right), hit.Max(r => r.Top))));
				}
				return boxes.ToArray();
			}
		}

		public LinkInfo[] GetPageLinks(int page)
		{
			lock (_document)
			{
				var pdfPage = _document.GetPage(page + 1);
				return pdfPage.GetAnnotations().Where(a => a.Type == AnnotationType.Link).Select(a => Link(a.Action, ToRect(pdfPage.Height, a.Rectangle))).Where(l => l != null).ToArray();
			}
		}

		private static LinkInfo Link(PdfAction action, RectF rect) => action switch
		{
			GoToRAction remote => new LinkInfoRemote { Rect = rect, FileSpec = remote.Filename, PageNumber = (remote.Destination?.PageNumber ?? 1) - 1 },
			AbstractGoToAction goTo => new LinkInfoInternal { Rect = rect, PageNumber = goTo.Destination.PageNumber - 1 },
			UriAction uri => new LinkInfoExternal { Rect = rect, Url = uri.Uri },
			_ => null
		};

		private static RectF ToRect(double height, PdfRectangle r) => new RectF((float)r.Left, (float)(height - r.Top), (float)r.Right, (float)(height - r.Bottom));
	}
}
