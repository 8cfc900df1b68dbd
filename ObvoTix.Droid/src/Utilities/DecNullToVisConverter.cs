/*
 * Turns a decimal into a visibility flag: any non-zero value is true, while 0 and 0.00 both give
 * false.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace ObvoTix.Droid.Utilities
{
	public class DecNullToVisConverter : MvxValueConverter<decimal, bool>
	{
		protected override bool Convert(decimal value, Type targetType, object parameter, CultureInfo culture)
		{
			return value != 0 ? true : false;
		}
	}
}
