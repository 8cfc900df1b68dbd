/*
 * Formats a decimal to two es-ES decimals and adds " %" when the parameter is true. The value is
 * not scaled, so 12.5 gives "12,50 %".
 */
using System;
using System.Globalization;
using Java.Text;
using Java.Util;
using MvvmCross.Converters;

namespace ObvoTix.Droid.Utilities
{
    public class PercentConverter : MvxValueConverter<decimal, string>
	{
        protected override string Convert(decimal value, Type targetType, object parameter, CultureInfo culture)
		{
			string Result;

			if (parameter != null && (bool)parameter)
			{
				Result = string.Format("{0} %", value.ToString("N2", CultureInfo.GetCultureInfo("es-ES")));
			}
			else
			{
				Result = value.ToString("N2", CultureInfo.GetCultureInfo("es-ES"));
			}

			return Result;
		}
	}
}
