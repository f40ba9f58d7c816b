// Stand-in for Mono.Android: java.lang.CharSequence.
namespace Java.Lang;

public interface ICharSequence
{
	int Length();

	string ToString();
}
