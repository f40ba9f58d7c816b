// Stand-in for Mono.Android: android.text.Spanned, text with marked ranges.
using Java.Lang;

namespace Android.Text;

public interface ISpanned : ICharSequence
{
	Object[] GetSpans(int start, int end, Class type);
}
