// Stand-in for Mono.Android: android.widget.ImageView remembering its drawable id.
using Android.Content;
using Android.Host;
using Android.Util;
using Android.Views;

namespace Android.Widget;

public class ImageView : View
{
	private int _resId;

	public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
	{
		var src = attrs?.GetAttributeValue(null, "src");
		_resId = src == null ? 0 : context.Resources.GetIdentifier(src, "drawable", null);
	}

	public void SetImageResource(int resId) => _resId = resId;

	protected internal override string ScreenState() => _resId == 0 ? "" : " @drawable/" + Device.IdName(_resId);
}
