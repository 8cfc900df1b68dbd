/*
 * Binding converter that passes a string to TextHelper.GetFormattedURL and returns its char
 * sequence, so that formatted URL text can be bound to Android views.
 */
using System;
using System.Globalization;
using Android.Text;
using Java.Lang;
using MvvmCross.Converters;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Utilities
{
	public class ActiveURLConverter : MvxValueConverter<string, ICharSequence>
	{
		protected override ICharSequence Convert(string value, Type targetType, object parameter, CultureInfo culture)
		{
			return TextHelper.GetFormattedURL(value);
		}
	}
}
