using System.Drawing.Printing;

namespace Jalbeno.Framework.Forms.Controls
{
    /// <summary>
    /// Paper kind, orientation and margins of a report, as edited by PageSettingsControl.
    /// </summary>
    public class PageSettings
    {
        public PaperKind PaperKind { get; set; }
        public bool LandScape { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
    }
}
