// Stand-in for Mono.Android: android.text.method.LinkMovementMethod (makes a TextView's links clickable).
namespace Android.Text.Method;

public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
{
	public static IMovementMethod Instance { get; } = new LinkMovementMethod();
}
