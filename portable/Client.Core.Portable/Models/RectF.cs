/*
 * A float rectangle stored as edges. The constructor turns origin and size into edges, so (1, 2,
 * 3, 4) gives Left 1, Top 2, Right 4 and Bottom 6.
 */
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

		public float Left { get; private set; }

		public float Top { get; private set; }

		public float Right { get; private set; }

		public float Bottom { get; private set; }
	}
}
