/*
 * Checks that MonthPeriodPicker reads a period back as its months and keeps Start no later than
 * End.
 */
using Jalbeno.Framework.Forms.Controls;
using Jalbeno.Framework.Tools;
using Xunit;

namespace Jalbeno.Framework.Forms.Controls.Tests
{
    public class MonthPeriodPickerTests
    {
        private static readonly YearMonth January = new YearMonth(2026, 1);
        private static readonly YearMonth March = new YearMonth(2026, 3);
        private static readonly YearMonth May = new YearMonth(2026, 5);

        [Fact]
        public void PeriodReadsBackTheMonthsItWasGiven()
        {
            var picker = new MonthPeriodPicker();

            // This Zeitraum runs from the first day of March to 31 May, and the test expects the
            // whole months to come back.
            picker.Period = new Zeitraum(March, May);

            Assert.Equal(March, picker.Start);
            Assert.Equal(May, picker.End);
            Assert.Equal(March, picker.Period.Start.GetYearMonth());
            Assert.Equal(May, picker.Period.End.GetYearMonth());
        }

        [Fact]
        public void StartIsNeverLaterThanEnd()
        {
            var picker = new MonthPeriodPicker { Period = new Zeitraum(January, January) };

            // Moving Start past End is expected to pull End along, and moving End before Start is
            // expected to pull Start back.
            picker.Start = May;
            Assert.Equal(May, picker.End);

            picker.End = March;
            Assert.Equal(March, picker.Start);

            // A reversed period, from March to the end of January, is expected to settle on
            // January for both.
            picker.Period = new Zeitraum(March, January);
            Assert.Equal(January, picker.Start);
            Assert.Equal(January, picker.End);
        }
    }
}
