using System;
using System.Globalization;

namespace ObvoTix.Core.Helpers
{
    public static class DateHelper
    {
        /// <summary>
        /// Dates picked on the device may arrive as UTC; they are turned into local time.
        /// </summary>
        public static DateTime CorrectUTCDate(DateTime date)
        {
            return date.Kind == DateTimeKind.Utc ? date.ToLocalTime() : date;
        }

        /// <summary>
        /// Day of the week and date, e.g. "Lunes 14/12/2026".
        /// </summary>
        public static string GetWeekdayDate(DateTime date)
        {
            return TextHelper.Capitalize(date.ToString("dddd dd/MM/yyyy", new CultureInfo("es-ES")));
        }
    }
}
