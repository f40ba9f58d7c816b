// Stand-in for Mono.Android: android.text.SpannableStringBuilder.
using System.Collections.Generic;
using System.Linq;
using Java.Lang;

namespace Android.Text;

public class SpannableStringBuilder : Object, ISpanned
{
	private readonly System.Text.StringBuilder _text = new System.Text.StringBuilder();
	private readonly List<Span> _spans = new List<Span>();

	public SpannableStringBuilder()
	{
	}

	public SpannableStringBuilder(ICharSequence text)
	{
		_text.Append(text);
		_spans.AddRange((text as SpannableStringBuilder)?._spans ?? new List<Span>());
	}

	public SpannableStringBuilder Append(string text)
	{
		_text.Append(text);
		return this;
	}

	public int Length() => _text.Length;

	public override string ToString() => _text.ToString();

	private Span Find(Object what) => _spans.FirstOrDefault(s => s.What == what);

	public int GetSpanStart(Object what) => Find(what)?.Start ?? -1;

	public int GetSpanEnd(Object what) => Find(what)?.End ?? -1;

	public SpanTypes GetSpanFlags(Object what) => Find(what)?.Flags ?? 0;

	/// <summary>
	/// The range is not checked here, while Android throws IndexOutOfBoundsException for a range
	/// outside the text.
	/// </summary>
	public void SetSpan(Object what, int start, int end, SpanTypes flags)
	{
		RemoveSpan(what);
		_spans.Add(new Span(what, start, end, flags));
	}

	public void RemoveSpan(Object what) => _spans.RemoveAll(s => s.What == what);

	public Object[] GetSpans(int start, int end, Class type) => _spans.Where(s => s.Start <= end && s.End >= start && (type == null || type.Type.IsInstanceOfType(s.What))).Select(s => s.What).ToArray();

	private record Span(Object What, int Start, int End, SpanTypes Flags);
}
