using System.ComponentModel;
using System.Windows.Forms;

namespace Jalbeno.Framework.Forms.Controls
{
    /// <summary>
    /// A date picker that shows the month of its Value.
    /// </summary>
    public class KWMonthPicker : DateTimePicker
    {
        public enum eTimeUnit
        {
            Month
        }

        public KWMonthPicker()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "MMMM yyyy";
        }

        [DefaultValue(eTimeUnit.Month)]
        public eTimeUnit TimeUnit { get; set; }
    }
}
