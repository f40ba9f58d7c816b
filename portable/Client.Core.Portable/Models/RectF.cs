namespace Client.Core.Portable.Models
{
	public class RectF
	{
		public RectF(float x, float y, float width, float height)
		{
			Left = x;
			Top = y;
			Width = width;
			Height = height;
		}

		public float Left { get; private set; }

		public float Top { get; private set; }

		public float Width { get; private set; }

		public float Height { get; private set; }

		public float Right
		{
			get { return Left + Width; }
		}

		public float Bottom
		{
			get { return Top + Height; }
		}
	}
}
