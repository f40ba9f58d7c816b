// Stand-in for Mono.Android: android.widget.EditText; the host types by setting Text.
using System.Linq;
using Android.Content;
using Android.Text;
using Android.Util;

namespace Android.Widget;

public class EditText : TextView
{
	public EditText(Context context) : this(context, null)
	{
	}

	public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
	{
		InputType = InputTypes.ClassText;
		if (attrs != null && (attrs.GetAttributeValue(null, "inputType") ?? "").Contains("assword"))
		{
			InputType |= InputTypes.TextVariationPassword;
		}
	}

	public InputTypes InputType { get; set; }

	protected internal override string ScreenState() => InputType.HasFlag(InputTypes.TextVariationPassword) ? " \"" + new string('*', Text.Length) + "\" [password]" : base.ScreenState();
}
