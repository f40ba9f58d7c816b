// Stand-in for MvvmCross 3: a value converter used by bindings.
using System;
using System.Globalization;

namespace Cirrious.CrossCore.Converters
{
	public interface IMvxValueConverter
	{
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);
		object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
	}
}
