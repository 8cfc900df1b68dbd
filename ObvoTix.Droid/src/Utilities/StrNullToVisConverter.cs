/*
 * Turns a string into a visibility flag. It gives false for null, empty, or text that trims to a
 * lone comma such as " , ", and true for whitespace only.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace ObvoTix.Droid.Utilities
{
    public class StrNullToVisConverter : MvxValueConverter<string, bool>
    {
        protected override bool Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value) || (value != null && value.Trim() == ","))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
