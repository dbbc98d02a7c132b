/*
 * Adds design-time support for NullableDatePicker: an extra baseline snap line near the bottom of
 * its inner date editor, so the forms designer can align other controls with it.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Jalbeno.Framework.Forms.Controls
{
    public class NullableDatePickerDesigner : ControlDesigner
    {
        /// <summary>
        /// Nullable DatePicker Base Control
        /// </summary>
        private NullableDatePicker m_control;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            m_control = Control as NullableDatePicker;
        }

        public override IList SnapLines
        {
            get
            {
                var snapLines = base.SnapLines;

                // The baseline sits 5 pixels above the bottom of dateEdit. This relies on
                // Initialize having set m_control.
                snapLines.Add(new SnapLine(SnapLineType.Baseline, m_control.dateEdit.Bottom - 5));

                return snapLines;
            }
        }
    }
}
