// Stand-in for Mono.Android: android.graphics.RectF.
namespace Android.Graphics;

public class RectF : Java.Lang.Object
{
	public float Left;
	public float Top;
	public float Right;
	public float Bottom;

	public RectF(float left, float top, float right, float bottom)
	{
		Left = left;
		Top = top;
		Right = right;
		Bottom = bottom;
	}

	public float Width() => Right - Left;

	public float Height() => Bottom - Top;
}
