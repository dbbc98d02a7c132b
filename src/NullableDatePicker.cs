using System.ComponentModel;
using System.Windows.Forms;

namespace Jalbeno.Framework.Forms.Controls
{
    [Designer(typeof(NullableDatePickerDesigner))]
    public class NullableDatePicker : UserControl
    {
        /// <summary>
        /// The date editor. NullableDatePickerDesigner puts its baseline snap line above its bottom.
        /// </summary>
        internal DateTimePicker dateEdit;

        public NullableDatePicker()
        {
            dateEdit = new DateTimePicker();
            dateEdit.Name = "dateEdit";
            dateEdit.Dock = DockStyle.Top;
            Controls.Add(dateEdit);
            Height = dateEdit.Height;
        }
    }
}
