using System;
using System.Globalization;

namespace Jalbeno.Framework.Tools
{
    /// <summary>
    /// A period from Start to End.
    /// </summary>
    public struct Zeitraum
    {
        private readonly DateTime m_start;
        private readonly DateTime m_end;

        public Zeitraum(DateTime start, DateTime end)
        {
            m_start = start;
            m_end = end;
        }

        /// <summary>
        /// From the first day of the start month to the last day of the end month.
        /// </summary>
        public Zeitraum(YearMonth start, YearMonth end)
            : this(start.FirstDay, end.FirstDay.AddMonths(1).AddDays(-1))
        {
        }

        public DateTime Start
        {
            get { return m_start; }
        }

        public DateTime End
        {
            get { return m_end; }
        }

        /// <summary>
        /// Start and End in the given format, joined by '-'.
        /// </summary>
        public string ToString(string format)
        {
            return m_start.ToString(format, CultureInfo.InvariantCulture) + "-" + m_end.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
