/*
 * Wraps a KWMonthPicker between two buttons that move its Value one month back or forward, and
 * exposes Value, TimeUnit and ValueChanged as its own.
 */
using System;
using System.Windows.Forms;

namespace Jalbeno.Framework.Forms.Controls
{
    /// <summary>
    /// A KWMonthPicker between a button back and a button forward, each moving Value by one
    /// TimeUnit.
    /// </summary>
    public class KWMonthPickerWithNavigation : UserControl
    {
        private readonly Button btnBack;
        private readonly KWMonthPicker mpValue;
        private readonly Button btnForward;

        public event EventHandler ValueChanged;

        public KWMonthPickerWithNavigation()
        {
            btnBack = new Button();
            mpValue = new KWMonthPicker();
            btnForward = new Button();
            btnBack.Name = "btnBack";
            btnBack.Text = "<";
            btnBack.Width = 24;
            btnBack.Dock = DockStyle.Left;
            // AddMonths keeps the day where it can and clamps it otherwise, so going back from 31
            // March gives 28 February in a non-leap year.
            btnBack.Click += (sender, e) => Value = Value.AddMonths(-1);
            btnForward.Name = "btnForward";
            btnForward.Text = ">";
            btnForward.Width = 24;
            btnForward.Dock = DockStyle.Right;
            btnForward.Click += (sender, e) => Value = Value.AddMonths(1);
            mpValue.Name = "mpValue";
            mpValue.Dock = DockStyle.Fill;
            // Button clicks also end up here, since they set the inner Value; the event is raised
            // again with this control as sender.
            mpValue.ValueChanged += (sender, e) => ValueChanged?.Invoke(this, e);
            // The buttons are added after the picker, so they dock first and the Fill picker takes
            // the width between them.
            Controls.Add(mpValue);
            Controls.Add(btnBack);
            Controls.Add(btnForward);
        }

        public DateTime Value
        {
            get { return mpValue.Value; }
            set { mpValue.Value = value; }
        }

        public KWMonthPicker.eTimeUnit TimeUnit
        {
            get { return mpValue.TimeUnit; }
            set { mpValue.TimeUnit = value; }
        }
    }
}
