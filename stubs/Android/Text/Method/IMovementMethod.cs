// Stand-in for Mono.Android: android.text.method.MovementMethod.
namespace Android.Text.Method;

public interface IMovementMethod
{
}
