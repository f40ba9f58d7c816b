// Stand-in for Mono.Android: [Application] manifest attribute.
using System;

namespace Android.App;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
public sealed class ApplicationAttribute : Attribute
{
	public bool LargeHeap { get; set; }
}
