// Stand-in for Mono.Android: error of the layout inflater.
using System;

namespace Android.Views;

public class InflateException : Exception
{
	public InflateException(string message) : base(message)
	{
	}
}
