/*
 * A month range editor. Labels sit in the fixed left panel of a split container, and two month
 * pickers sit in the right panel. Start and End convert between picker dates and YearMonth values,
 * and Period combines them into a Zeitraum. The two ValueChanged handlers pull the other picker
 * along, so the start month does not end up after the end month. The label column width is kept
 * unscaled in m_labelAreaWidth and is scaled for DPI each time it is applied to the splitter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalbeno.Framework.Forms.Extensions;
using Jalbeno.Framework.Tools;

namespace Jalbeno.Framework.Forms.Controls
{
    /// <summary>
    /// Picks a span of months with two month pickers.
    /// </summary>
    public class MonthPeriodPicker : UserControl
    {
        /// <summary>
        /// Unscaled label column width. The splitter receives GetDpiAwareX of this value, so
        /// LableAreaWidth returns the value that was set, not the scaled pixel distance.
        /// </summary>
        private int m_labelAreaWidth;

        private IContainer components;
        private SplitContainer splitContainer1;
        protected Panel pnlLeft;
        protected Panel pnlRight;
        private Label lblEndMonth;
        private Label lblStartMonth;
        private KWMonthPickerWithNavigation mpEnd;
        private KWMonthPickerWithNavigation mpStart;

        public MonthPeriodPicker()
        {
            InitializeComponent();
            // The distance from InitializeComponent is saved as the unscaled width before the
            // splitter is overwritten with its DPI-scaled value.
            m_labelAreaWidth = splitContainer1.SplitterDistance;

            splitContainer1.SplitterDistance = splitContainer1.GetDpiAwareX(m_labelAreaWidth);
        }

        public int LableAreaWidth
        {
            get { return m_labelAreaWidth; }
            set
            {
                m_labelAreaWidth = value;
                splitContainer1.SplitterDistance = splitContainer1.GetDpiAwareX(m_labelAreaWidth);
            }
        }

        /// <summary>
        ///     Startmonat des Monatszeitraums
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public YearMonth Start
        {
            get { return mpStart.Value.GetYearMonth(); }
            // Any YearMonth maps to its first day, so a value set through this property leaves the
            // picker on a first-of-month date.
            set { mpStart.Value = value.FirstDay; }
        }

        /// <summary>
        ///     Endmonat des Monatszeitraums
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public YearMonth End
        {
            get { return mpEnd.Value.GetYearMonth(); }
            set { mpEnd.Value = value.FirstDay; }
        }

        /// <summary>
        ///     Gibt den Monatszeitraum zurück
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Zeitraum Period
        {
            get { return new Zeitraum(Start, End); }
            set
            {
                // Start is assigned before End. Each assignment can trigger the handlers below,
                // which pull the other picker along if the pair would be out of order.
                Start = value.Start.GetYearMonth();
                End = value.End.GetYearMonth();
            }
        }

        /// <summary>
        /// Runs when mpStart changes. It raises mpEnd to mpStart, so mpEnd never drops below
        /// mpStart and Start is never later than End.
        /// </summary>
        private void mpStart_ValueChanged(object sender, EventArgs e)
        {
            if (mpEnd.Value < mpStart.Value)
            {
                mpEnd.Value = mpStart.Value;
            }
        }

        /// <summary>
        /// Runs when mpEnd changes. It lowers mpStart to mpEnd, which keeps the same order from
        /// the other side.
        /// </summary>
        private void mpEnd_ValueChanged(object sender, EventArgs e)
        {
            if (mpEnd.Value < mpStart.Value)
            {
                mpStart.Value = mpEnd.Value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the controls are built. FixedPanel.Panel1 keeps the label
        /// column at its width when the control is resized. Both pickers start on the same value.
        /// Each ValueChanged handler is attached only after that picker's initial value is set, so
        /// the initial assignment does not run it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MonthPeriodPicker));
            splitContainer1 = new SplitContainer();
            pnlLeft = new Panel();
            lblEndMonth = new Label();
            lblStartMonth = new Label();
            pnlRight = new Panel();
            mpEnd = new KWMonthPickerWithNavigation();
            mpStart = new KWMonthPickerWithNavigation();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            pnlLeft.SuspendLayout();
            pnlRight.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(pnlLeft);
            splitContainer1.Panel2.Controls.Add(pnlRight);
            // 
            // pnlLeft
            // 
            pnlLeft.Controls.Add(lblEndMonth);
            pnlLeft.Controls.Add(lblStartMonth);
            resources.ApplyResources(pnlLeft, "pnlLeft");
            pnlLeft.Name = "pnlLeft";
            // 
            // lblEndMonth
            // 
            resources.ApplyResources(lblEndMonth, "lblEndMonth");
            lblEndMonth.Name = "lblEndMonth";
            // 
            // lblStartMonth
            // 
            resources.ApplyResources(lblStartMonth, "lblStartMonth");
            lblStartMonth.Name = "lblStartMonth";
            // 
            // pnlRight
            // 
            pnlRight.Controls.Add(mpEnd);
            pnlRight.Controls.Add(mpStart);
            resources.ApplyResources(pnlRight, "pnlRight");
            pnlRight.Name = "pnlRight";
            // 
            // mpEnd
            // 
            resources.ApplyResources(mpEnd, "mpEnd");
            mpEnd.Name = "mpEnd";
            mpEnd.TimeUnit = KWMonthPicker.eTimeUnit.Month;
            mpEnd.Value = new DateTime(2016, 10, 1, 0, 0, 0, 0);
            mpEnd.ValueChanged += mpEnd_ValueChanged;
            // 
            // mpStart
            // 
            resources.ApplyResources(mpStart, "mpStart");
            mpStart.Name = "mpStart";
            mpStart.TimeUnit = KWMonthPicker.eTimeUnit.Month;
            mpStart.Value = new DateTime(2016, 10, 1, 0, 0, 0, 0);
            mpStart.ValueChanged += mpStart_ValueChanged;
            // 
            // MonthPeriodPicker
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer1);
            Name = "MonthPeriodPicker";
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            pnlLeft.ResumeLayout(false);
            pnlLeft.PerformLayout();
            pnlRight.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
