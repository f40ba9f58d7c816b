// Stand-in for Mono.Android: android.text.Spanned, text with marked ranges.
using Java.Lang;

namespace Android.Text;

public interface ISpanned : ICharSequence
{
	int GetSpanStart(Object what);

	int GetSpanEnd(Object what);

	SpanTypes GetSpanFlags(Object what);

	Object[] GetSpans(int start, int end, Class type);
}
