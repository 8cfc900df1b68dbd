using System;

namespace ObvoTix.Core.Helpers
{
    public static class WeekHelper
    {
        /// <summary>
        /// The date, at midnight, of the first day of the week that holds the given date.
        /// </summary>
        public static DateTime GetFirstDayOfWeek(DateTime date, DayOfWeek firstDay)
        {
            return date.Date.AddDays(-(((int)date.DayOfWeek - (int)firstDay + 7) % 7));
        }

        /// <summary>
        /// The first day given as a number, as DayOfWeek counts: 0 Sunday, 1 Monday...
        /// </summary>
        public static DateTime GetFirstDayOfWeek(DateTime date, int firstDay)
        {
            return GetFirstDayOfWeek(date, (DayOfWeek)firstDay);
        }
    }
}
