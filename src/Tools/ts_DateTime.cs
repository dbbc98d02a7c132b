/*
 * Parses a typed time range and reduces a date to its month.
 */
using System;
using System.Globalization;

namespace Jalbeno.Framework.Tools
{
    public static class ts_DateTime
    {
        /// <summary>
        /// Parses "HH:MM-HH:MM". Null where either half is no valid time of day.
        /// </summary>
        public static Zeitraum? GetTimes(string text)
        {
            // Exactly one '-' gives two parts: "08:00-17:30" gives "08:00" and "17:30", while
            // "08:00" alone gives one part and so null.
            string[] times = text.Split('-');
            DateTime start;
            DateTime end;
            // Only a time is parsed, so both values carry the current date, and a range such as
            // 17:00-08:00 is returned as it stands.
            if ((times.Length == 2)
                && DateTime.TryParseExact(times[0], ts_TimeFormat.TimeMask, CultureInfo.InvariantCulture, DateTimeStyles.None, out start)
                && DateTime.TryParseExact(times[1], ts_TimeFormat.TimeMask, CultureInfo.InvariantCulture, DateTimeStyles.None, out end))
            {
                return new Zeitraum(start, end);
            }
            return null;
        }

        public static YearMonth GetYearMonth(this DateTime date)
        {
            return new YearMonth(date.Year, date.Month);
        }
    }
}
