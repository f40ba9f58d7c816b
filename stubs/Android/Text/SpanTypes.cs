// Stand-in for Mono.Android: span flags.
namespace Android.Text;

public enum SpanTypes
{
	ExclusiveExclusive = 33
}
