/*
 * Event data carrying a page number that is fixed at construction.
 */
using System;

namespace Client.Core.Portable.Models
{
	public class PageEventArgs : EventArgs
	{
		public PageEventArgs(int pageNumber)
		{
			PageNumber = pageNumber;
		}

		public int PageNumber { get; private set; }
	}
}
