// Stand-in for Mono.Android: [Activity] manifest attribute; the device starts the MainLauncher one.
using System;

namespace Android.App;

[AttributeUsage(AttributeTargets.Class)]
public sealed class ActivityAttribute : Attribute
{
	public bool MainLauncher { get; set; }

	public bool NoHistory { get; set; }

	public string Theme { get; set; }
}
