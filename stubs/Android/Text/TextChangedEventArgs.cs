// Stand-in for Mono.Android: arguments of TextView.TextChanged.
using System;
using System.Collections.Generic;

namespace Android.Text;

public class TextChangedEventArgs : EventArgs
{
	public TextChangedEventArgs(string text) => Text = text;

	public IEnumerable<char> Text { get; }
}
