using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalbeno.Framework.Forms.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Scales a width designed at 96 dpi to the dpi of the control. Control.DeviceDpi is not
        /// used, since Mono lacks it.
        /// </summary>
        public static int GetDpiAwareX(this Control control, int value)
        {
            using (Graphics graphics = control.CreateGraphics())
            {
                return (int)Math.Round(value * graphics.DpiX / 96f);
            }
        }
    }
}
