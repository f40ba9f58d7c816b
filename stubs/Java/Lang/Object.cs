// Stand-in for Mono.Android: Java.Lang.Object, base of Java-side objects.
namespace Java.Lang;

public class Object
{
}
