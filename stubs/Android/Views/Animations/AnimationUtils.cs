// Stand-in for Mono.Android: loads an animation, checking that Resources/anim/<name>.xml exists.
using Android.Content;

namespace Android.Views.Animations;

public static class AnimationUtils
{
	public static Animation LoadAnimation(Context context, int id)
	{
		context.Resources.GetXml(id);
		return new Animation();
	}
}
