using System.Windows.Forms;

namespace Jalbeno.Framework.Forms.Controls
{
    /// <summary>
    /// Two columns side by side: pnlLeft for the labels and pnlRight for the editors.
    /// </summary>
    public class ColumnControl : UserControl
    {
        protected Panel pnlLeft;
        protected Panel pnlRight;

        public ColumnControl()
        {
            pnlLeft = new Panel();
            pnlRight = new Panel();
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Dock = DockStyle.Left;
            pnlRight.Name = "pnlRight";
            pnlRight.Dock = DockStyle.Fill;
            // pnlLeft is added last, so it docks first and pnlRight fills the rest.
            Controls.Add(pnlRight);
            Controls.Add(pnlLeft);
        }
    }
}
