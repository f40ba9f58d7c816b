using System;
using System.Collections.Generic;

namespace Client.Core.Portable.Models
{
	public class Post
	{
		public int Id { get; set; }

		public string Author { get; set; }

		public string Text { get; set; }

		public DateTime Date { get; set; }

		public List<Comment> Comments { get; set; } = new List<Comment>();
	}
}
