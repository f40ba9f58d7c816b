// Stand-in for Mono.Android: resource id updating called by Resource.Designer.cs (nothing to update here).
namespace Android.Runtime;

public static class ResourceIdManager
{
	public static void UpdateIdValues()
	{
	}
}
