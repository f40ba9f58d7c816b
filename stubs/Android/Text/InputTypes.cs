// Stand-in for Mono.Android: input types of an EditText.
using System;

namespace Android.Text;

[Flags]
public enum InputTypes
{
	ClassText = 1,
	TextVariationPassword = 128
}
