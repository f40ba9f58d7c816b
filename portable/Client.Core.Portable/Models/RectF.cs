namespace Client.Core.Portable.Models
{
	public class RectF
	{
		public RectF(float x, float y, float width, float height)
		{
			Left = x;
			Top = y;
			Right = x + width;
			Bottom = y + height;
		}

		public float Left { get; }

		public float Top { get; }

		public float Right { get; }

		public float Bottom { get; }
	}
}
