// Stand-in for Mono.Android: android.graphics.Bitmap (no pixels on the stand-in device).
namespace Android.Graphics;

public class Bitmap : Java.Lang.Object
{
}
