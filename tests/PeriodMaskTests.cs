/*
 * Checks how PeriodMask formats typed time ranges, refuses and reports other keys, clamps times on
 * leaving and gives its Period. It also checks that PeriodMaskTools.GetNewText formats the same
 * keys in the same way. TypingMask drives the control's key handlers directly, so no real keyboard
 * or focus is needed.
 */
using System;
using System.Windows.Forms;
using Jalbeno.Framework.Forms.Controls;
using Jalbeno.Framework.Tools;
using Xunit;

namespace Jalbeno.Framework.Forms.Controls.Tests
{
    public class PeriodMaskTests
    {
        /// <summary>
        /// Passes keys through the control's own key handlers and inserts those it lets through
        /// at the caret, as a text box does.
        /// </summary>
        private class TypingMask : PeriodMask
        {
            public void Type(string keys)
            {
                foreach (char key in keys)
                {
                    // The char codes of '0' to '9' and 'A' to 'Z' equal their Keys values, so 'a'
                    // becomes Keys.A and '0' becomes Keys.D0; '-' has no such match.
                    OnKeyDown(new KeyEventArgs(key == '-' ? Keys.OemMinus : (Keys)char.ToUpper(key)));
                    var press = new KeyPressEventArgs(key);
                    OnKeyPress(press);
                    if (!press.Handled)
                    {
                        // A key the handlers let through replaces any selection at the caret, as
                        // typing does.
                        SelectedText = key.ToString();
                    }
                }
            }

            public void LeaveField()
            {
                OnLeave(EventArgs.Empty);
            }
        }

        private static TypingMask CreateMask()
        {
            var mask = new TypingMask();
            // Each mask sits on a shown form, so it has a window handle when typed into.
            new Form { Controls = { mask } }.Show();
            return mask;
        }

        [Fact]
        public void TypingATimeRangeFormatsItAndGivesThePeriod()
        {
            var mask = CreateMask();

            mask.Type("0800-1730");

            Assert.Equal("08:00-17:30", mask.Text);
            Assert.Equal(new TimeSpan(8, 0, 0), mask.Period.Value.Start.TimeOfDay);
            Assert.Equal(new TimeSpan(17, 30, 0), mask.Period.Value.End.TimeOfDay);

            var minutes = CreateMask();
            // ExtendInputTime turns "12:7" into "12:07" on the last key; StartsWith leaves room
            // for any text the mask adds after it.
            minutes.Type("127");
            Assert.StartsWith("12:07", minutes.Text);
        }

        [Fact]
        public void ALetterIsRefusedAndReported()
        {
            var mask = CreateMask();
            Keys rejected = Keys.None;
            mask.KeyRejected += (sender, e) => rejected = e.Key;

            mask.Type("1a");

            Assert.Equal("1", mask.Text);
            Assert.Equal(Keys.A, rejected);
        }

        [Fact]
        public void LeavingClampsHoursAndMinutes()
        {
            var mask = CreateMask();
            mask.Text = "25:70-08:15";

            mask.LeaveField();

            // 25:70 is expected to become 00:00, while the other half stays as typed.
            Assert.Equal("00:00-08:15", mask.Text);

            mask.Text = "12:00:12:30";
            mask.LeaveField();
            // Text without a '-' between the times is expected to stay untouched.
            Assert.Equal("12:00:12:30", mask.Text);
        }

        [Fact]
        public void PeriodIsNullUnlessBothHalvesAreTimes()
        {
            var mask = CreateMask();
            mask.Text = "08:00";
            Assert.Null(mask.Period);
            // HH allows only digits from 00 to 23, so both 24:30 and 1a:30 give null.
            Assert.Null(ts_DateTime.GetTimes("08:00-24:30"));
            Assert.Null(ts_DateTime.GetTimes("08:00-1a:30"));

            mask.Period = ts_DateTime.GetTimes("07:45-16:15");
            Assert.Equal("07:45-16:15", mask.Period.Value.ToString(ts_TimeFormat.TimeMask));
        }

        [Fact]
        public void GetNewTextFormatsATimeRangeTypedKeyByKey()
        {
            var text = new TextSettings { Text = string.Empty, OldText = string.Empty };
            foreach (char key in "0800-1730")
            {
                text.Text += key;
                text.SelectionStart = text.Text.Length;
                // Each call sees the text with the new key at its end and the caret after it, as
                // the control would.
                text = PeriodMaskTools.GetNewText(text, Keys.None, true);
            }

            Assert.Equal("08:00-17:30", text.Text);
        }

        [Fact]
        public void ALeadingDashIsLeftAsTypedByBothTheControlAndGetNewText()
        {
            var mask = CreateMask();
            mask.Type("-12");
            // OldText holds the text as it was before the last key.
            var text = new TextSettings { Text = "-12", OldText = "-1", SelectionStart = 3 };

            Assert.Equal("-12", mask.Text);
            Assert.Equal("-12", PeriodMaskTools.GetNewText(text, Keys.D2, true).Text);
        }
    }
}
