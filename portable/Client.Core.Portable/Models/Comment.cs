/*
 * A comment's author and text, kept in a Post's Comments list.
 */
namespace Client.Core.Portable.Models
{
	public class Comment
	{
		public string Author { get; set; }

		public string Text { get; set; }
	}
}
