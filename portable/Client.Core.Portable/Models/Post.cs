/*
 * A post with its author, text and comments. Comments starts as an empty list, so newly built
 * posts can be added to at once.
 */
using System.Collections.Generic;

namespace Client.Core.Portable.Models
{
	public class Post
	{
		public Post()
		{
			Comments = new List<Comment>();
		}

		public string Author { get; set; }

		public string Text { get; set; }

		public List<Comment> Comments { get; set; }
	}
}
