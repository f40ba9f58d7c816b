// Stand-in for Mono.Android: Java.Lang.Object, base of Java-side objects.
using System;

namespace Java.Lang;

public class Object : IDisposable
{
	public virtual void Dispose()
	{
	}
}
