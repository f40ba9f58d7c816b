// Stand-in for Mono.Android: which button of a dialog.
namespace Android.Content;

public enum DialogButtonType
{
	Positive = -1,
	Negative = -2
}
