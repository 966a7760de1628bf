/*
 * A menu item that carries an OmniCommon.OmniModeList value alongside its text, image and click
 * handler, and shows its image unscaled with zero margin and padding.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OmniConfig
{
    internal class OmniGamemodeToolStripMenuItem : ToolStripMenuItem
    {
        internal OmniCommon.OmniModeList Mode;

        internal OmniGamemodeToolStripMenuItem(OmniCommon.OmniModeList mode, string text, Image image, System.EventHandler onClick)
            : base(text, image, onClick)
        {
            this.Mode = mode;
            this.ImageScaling = ToolStripItemImageScaling.None;
            this.Margin = new Padding(0, 0, 0, 0);
            this.Padding = new Padding(0, 0, 0, 0);
        }
    }
}
