/*
 * Builds a demo window with a month period picker, a period mask, a page settings editor and a
 * nullable date picker, then prints what each holds once the window is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalbeno.Framework.Forms.Controls;
using Jalbeno.Framework.Tools;

namespace Example
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms controls expect the UI thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            var picker = new MonthPeriodPicker { Location = new Point(12, 12) };
            var mask = new PeriodMask { Location = new Point(12, 80), Width = 120 };
            var pageSettings = new PageSettings();
            // The printout reads pageSettings itself, so it shows only the edits the control
            // writes into that object.
            var pageControl = new PageSettingsControl { Location = new Point(12, 110), PageValue = pageSettings };
            var datePicker = new NullableDatePicker { Location = new Point(12, 280), Width = 260 };
            var form = new Form { Text = "Jalbeno controls", ClientSize = new Size(340, 320) };
            form.Controls.AddRange(new Control[] { picker, mask, pageControl, datePicker });
            form.FormClosed += (sender, e) =>
            {
                Console.WriteLine("Start: {0:MM/yyyy}", picker.Start.FirstDay);
                Console.WriteLine("End: {0:MM/yyyy}", picker.End.FirstDay);
                Console.WriteLine("Text: {0}", mask.Text);
                // Period is nullable; a filled period prints both times as HH:mm joined by '-',
                // for example 08:00-17:30.
                Console.WriteLine("Period: {0}", mask.Period.HasValue ? mask.Period.Value.ToString(ts_TimeFormat.TimeMask) : "null");
                Console.WriteLine("PaperKind: {0}", pageSettings.PaperKind);
                Console.WriteLine("LandScape: {0}", pageSettings.LandScape);
                Console.WriteLine("Top: {0}", pageSettings.Top);
                Console.WriteLine("Bottom: {0}", pageSettings.Bottom);
                Console.WriteLine("Left: {0}", pageSettings.Left);
                Console.WriteLine("Right: {0}", pageSettings.Right);
            };
            Application.Run(form);
        }
    }
}
