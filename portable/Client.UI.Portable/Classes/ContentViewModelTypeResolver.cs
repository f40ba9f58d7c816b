/*
 * Picks the view model type for content from its MIME type: PDF, HTML, or the generic content view
 * model for anything else, including octet-stream.
 */
using System;
using Client.Core.Portable.Helpers;
using Client.UI.Portable.Interfaces;
using Client.UI.Portable.ViewModels;

namespace Client.UI.Portable.Classes
{
	public class ContentViewModelTypeResolver : IContentViewModelTypeResolver
	{
		public Type Resolve(string mimeType)
		{
			if (mimeType == "application/pdf")
			{
				return typeof(PdfViewModel);
			}
			return MimeTypeHelper.IsHtml(mimeType) ? typeof(HtmlViewModel) : typeof(ContentViewModel);
		}
	}
}
