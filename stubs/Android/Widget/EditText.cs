// Stand-in for Mono.Android: android.widget.EditText; the host types by setting Text.
using Android.Content;
using Android.Util;

namespace Android.Widget;

public class EditText : TextView
{
	private readonly bool _password;

	public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
	{
		_password = attrs?.GetAttributeValue(null, "inputType")?.Contains("assword") == true;
	}

	protected internal override string ScreenState() => _password ? " \"" + new string('*', Text.Length) + "\" [password]" : base.ScreenState();
}
