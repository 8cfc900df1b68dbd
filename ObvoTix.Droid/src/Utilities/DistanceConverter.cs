/*
 * Divides a decimal by 1000 and formats it to three decimals in es-ES style, appending " Km" when
 * the parameter is true.
 */
using System;
using System.Globalization;
using Java.Text;
using Java.Util;
using MvvmCross.Converters;

namespace ObvoTix.Droid.Utilities
{
	public class DistanceConverter : MvxValueConverter<decimal, string>
	{
		protected override string Convert(decimal value, Type targetType, object parameter, CultureInfo culture)
		{
			string Result;

			// For example, 12345 becomes 12.345, shown as "12,345" or "12,345 Km".
			decimal valueInKm = value / 1000;

			if (parameter != null && (bool)parameter)
			{
				Result = string.Format("{0} Km", valueInKm.ToString("N3", CultureInfo.GetCultureInfo("es-ES")));
			}
			else
			{
				Result = valueInKm.ToString("N3", CultureInfo.GetCultureInfo("es-ES"));
			}

			return Result;
		}
	}
}
