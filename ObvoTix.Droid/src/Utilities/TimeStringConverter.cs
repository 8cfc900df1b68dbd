/*
 * Formats a time in 24-hour form, adding seconds when the parameter is true; the ":" separator
 * follows the current culture, because no culture is passed to ToString.
 */
using System;
using System.Globalization;
using Java.Text;
using Java.Util;
using MvvmCross.Converters;

namespace ObvoTix.Droid.Utilities
{
	public class TimeStringConverter : MvxValueConverter<DateTime, string>
	{
		protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
		{
			string Result;

			if (parameter != null && (bool)parameter)
			{
				Result = value.ToString("HH:mm:ss");
			}
			else
			{
				Result = value.ToString("HH:mm");
			}

			return Result;
		}
	}
}
