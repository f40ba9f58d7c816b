// Stand-in for Mono.Android: choice modes of a list.
namespace Android.Widget;

public enum ChoiceMode
{
	None = 0,
	Single = 1,
	Multiple = 2
}
