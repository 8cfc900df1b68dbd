/*
 * Formats a decimal to two decimals in es-ES style and adds a currency symbol when the binding
 * parameter is true.
 */
using System;
using System.Globalization;
using Java.Text;
using Java.Util;
using MvvmCross.Converters;

namespace ObvoTix.Droid.Utilities
{
	public class CurrencyConverter : MvxValueConverter<decimal, string>
	{
		protected override string Convert(decimal value, Type targetType, object parameter, CultureInfo culture)
		{
			string Result;

			if (parameter != null && (bool)parameter)
			{
				// For example, 1234567.891 gives "1.234.567,89", then a space and the symbol Java
				// reports for Germany's currency; a non-bool parameter makes the unboxing throw.
				Result = string.Format("{0} {1}", value.ToString("N2", CultureInfo.GetCultureInfo("es-ES")), Currency.GetInstance(Locale.Germany).Symbol);
			}
			else
			{
				Result = value.ToString("N2", CultureInfo.GetCultureInfo("es-ES"));
			}


			return Result;
		}
	}
}
