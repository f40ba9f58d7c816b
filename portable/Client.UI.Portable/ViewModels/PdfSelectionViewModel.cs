/*
 * One selection drawn on a PDF page. PageNumberAsInt parses the text page number, so "12" gives
 * 12, while "x", an empty string or null gives 0.
 */
using Client.Core.Portable.Enums;
using Client.Core.Portable.Models;

namespace Client.UI.Portable.ViewModels
{
	public class PdfSelectionViewModel
	{
		public string Id { get; set; }

		public string PageNumber { get; set; }

		public int PageNumberAsInt
		{
			get
			{
				int number;
				return int.TryParse(PageNumber, out number) ? number : 0;
			}
		}

		public bool IsActive { get; set; }

		public RectF Rect { get; set; }

		public SelectionType Type { get; set; }
	}
}
