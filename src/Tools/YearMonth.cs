/*
 * Stores a year and a month unchecked; FirstDay builds the date and throws there for a month
 * outside 1 to 12, the default of 0 included.
 */
using System;

namespace Jalbeno.Framework.Tools
{
    /// <summary>
    /// A month of a year.
    /// </summary>
    public struct YearMonth
    {
        private readonly int m_year;
        private readonly int m_month;

        public YearMonth(int year, int month)
        {
            m_year = year;
            m_month = month;
        }

        public DateTime FirstDay
        {
            get { return new DateTime(m_year, m_month, 1); }
        }
    }
}
