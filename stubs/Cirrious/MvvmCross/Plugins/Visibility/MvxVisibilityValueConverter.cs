// Stand-in for MvvmCross 3: true/non-null/non-zero -> ViewStates.Visible, else Gone.
using System;
using System.Globalization;
using Android.Views;
using Cirrious.CrossCore.Converters;

namespace Cirrious.MvvmCross.Plugins.Visibility
{
	public class MvxVisibilityValueConverter : MvxValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var visible = value is bool ? (bool)value : value is int ? (int)value != 0 : value != null;
			return visible ? ViewStates.Visible : ViewStates.Gone;
		}
	}
}
