using Client.Core.Portable.Enums;
using Client.Core.Portable.Models;

namespace Client.UI.Portable.ViewModels
{
	public class PdfSelectionViewModel
	{
		public string Id { get; set; }

		public string PageNumber { get; set; }

		public int PageNumberAsInt => int.TryParse(PageNumber, out var number) ? number : 0;

		public bool IsActive { get; set; }

		public RectF Rect { get; set; }

		public SelectionType Type { get; set; }
	}
}
