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
		_text.Append(text.ToString());
		var source = text as SpannableStringBuilder;
		if (source != null)
		{
			_spans.AddRange(source._spans.Select(s => new Span { What = s.What, Start = s.Start, End = s.End, Flags = s.Flags }));
		}
	}

	public SpannableStringBuilder Append(string text)
	{
		_text.Append(text);
		return this;
	}

	public int Length() => _text.Length;

	public override string ToString() => _text.ToString();

	private Span Find(Object what) => _spans.FirstOrDefault(s => s.What == what);

	public int GetSpanStart(Object what)
	{
		var s = Find(what);
		return s == null ? -1 : s.Start;
	}

	public int GetSpanEnd(Object what)
	{
		var s = Find(what);
		return s == null ? -1 : s.End;
	}

	public SpanTypes GetSpanFlags(Object what)
	{
		var s = Find(what);
		return s == null ? 0 : s.Flags;
	}

	public void SetSpan(Object what, int start, int end, SpanTypes flags)
	{
		RemoveSpan(what);
		_spans.Add(new Span { What = what, Start = start, End = end, Flags = flags });
	}

	public void RemoveSpan(Object what) => _spans.RemoveAll(s => s.What == what);

	public Object[] GetSpans(int start, int end, Class type)
	{
		return _spans.Where(s => s.Start <= end && s.End >= start && (type == null || type.Type.IsInstanceOfType(s.What)))
			.Select(s => s.What).ToArray();
	}

	private class Span
	{
		public Object What;
		public int Start;
		public int End;
		public SpanTypes Flags;
	}
}
