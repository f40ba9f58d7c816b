// Stand-in for Mono.Android: java.lang.Class, a wrapper of a .NET type.
using System;

namespace Java.Lang;

public class Class : Object
{
	public Type Type { get; private init; }

	public static Class FromType(Type type) => new Class { Type = type };
}
