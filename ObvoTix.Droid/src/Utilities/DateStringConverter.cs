/*
 * Formats a date for binding: day/month/year with 24-hour time when the parameter is true,
 * otherwise day and abbreviated month.
 */
using System;
using System.Globalization;
using Java.Text;
using Java.Util;
using MvvmCross.Converters;

namespace ObvoTix.Droid.Utilities
{
	public class DateStringConverter : MvxValueConverter<DateTime, string>
	{
		protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
		{
			string Result;

			if (parameter != null && (bool)parameter)
			{
				Result = value.ToString("dd/MM/yyyy HH:mm");
			}
			else
			{
				// The month abbreviation and the "/" separator follow the current culture, because
				// no culture is passed to ToString.
				Result = value.ToString("dd-MMM");
			}

			return Result;

		}
	}
}
