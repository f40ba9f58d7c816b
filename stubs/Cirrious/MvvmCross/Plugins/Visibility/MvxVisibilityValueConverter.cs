// Stand-in for MvvmCross 3: true/non-null/non-zero -> ViewStates.Visible, else Gone.
using System;
using System.Globalization;
using Android.Views;
using Cirrious.CrossCore.Converters;

namespace Cirrious.MvvmCross.Plugins.Visibility
{
	public class MvxVisibilityValueConverter : IMvxValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return (value is bool b ? b : value is int i ? i != 0 : value != null) ? ViewStates.Visible : ViewStates.Gone;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}
}
