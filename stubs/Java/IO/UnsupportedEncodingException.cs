// Stand-in for Mono.Android: java.io.UnsupportedEncodingException.
using System;

namespace Java.IO;

/// <summary>
/// Derives straight from System.Exception, unlike Mono.Android, where it is a Java.IO.IOException.
/// </summary>
public class UnsupportedEncodingException : Exception
{
	public void PrintStackTrace() => Console.Error.WriteLine(this);
}
