/*
 * One-way MvvmCross converter that turns post text into styled, clickable text. Bare URLs are
 * first wrapped in anchor tags, and the result is parsed as HTML. Each resulting URLSpan is then
 * replaced by a PostsUrlClickListener covering the same text. ConvertBack always returns null.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Android.Text;
using Android.Text.Style;
using Cirrious.CrossCore.Converters;
using Client.UI.Android.Customization;
using Java.Lang;

namespace Client.UI.Android.Classes.Converters
{
	public class FromHtmlValueConverter : IMvxValueConverter
	{
		private static readonly string ReUrl = @"((www\.|(http|https|pelteno|azbundle|file|mailto)\:(\/\/)?)[a-zA-Zа-яА-Я0-9_\/&#95;:@=.+?!,##%&~-]*[^.|\'|\# |!|\(|?|,| |>|<|;|\)])";

		void MakeLinkClickable(SpannableStringBuilder stringBuilder, URLSpan urlSpan)
		{
			var start = stringBuilder.GetSpanStart(urlSpan);
			var end = stringBuilder.GetSpanEnd(urlSpan);
			// The listener gets the URLSpan's exact range and flags. The URLSpan is then removed
			// so only the listener handles taps.
			var flags = stringBuilder.GetSpanFlags(urlSpan);
			var clickable = new PostsUrlClickListener(urlSpan);
			stringBuilder.SetSpan(clickable, start, end, flags);
			stringBuilder.RemoveSpan(urlSpan);
		}

		public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A null value converts to an empty string.
			var s = value != null ? value.ToString () : string.Empty;
            s = Regex.Replace(s, ReUrl, "<a href='$1'>$1</a>");
			ISpanned spanned = Html.FromHtml (s);
			var strBuilder = new SpannableStringBuilder (spanned);
            Java.Lang.Object[] spans = strBuilder.GetSpans(0, spanned.Length(), Class.FromType(typeof(URLSpan)));
            foreach (Java.Lang.Object span in spans)
            {
				URLSpan urlSpan = (URLSpan) span;
                MakeLinkClickable(strBuilder, urlSpan);
            }

			return strBuilder;
		}

		public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
