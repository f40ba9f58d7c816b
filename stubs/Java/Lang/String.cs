// Stand-in for Mono.Android: java.lang.String as a char sequence.
namespace Java.Lang;

public class String : Object, ICharSequence
{
	private readonly string _value;

	public String(string value) => _value = value ?? "";

	public int Length() => _value.Length;

	public override string ToString() => _value;
}
