// Stand-in for Mono.Android: arguments of a dialog button click.
using System;

namespace Android.Content;

public class DialogClickEventArgs : EventArgs
{
	public DialogClickEventArgs(int which) => Which = which;

	public int Which { get; }
}
