// Stand-in for MvvmCross 3: base value converter passing values through.
using System;
using System.Globalization;

namespace Cirrious.CrossCore.Converters
{
	public abstract class MvxValueConverter : IMvxValueConverter
	{
		public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}

		public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}
}
