// Stand-in for Mono.Android: the application context of the stand-in device.
using Android.Host;

namespace Android.App;

public class Application : Android.Content.Context
{
	public static Android.Content.Context Context => Device.Application;

	public override Android.Content.Context ApplicationContext => this;
}
