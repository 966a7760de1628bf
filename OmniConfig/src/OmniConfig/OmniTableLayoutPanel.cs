/*
 * Table layout panel with user painting and double buffering that fills its parent with no
 * padding, margin or background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OmniConfig
{
	internal class OmniTableLayoutPanel : TableLayoutPanel
	{
		public OmniTableLayoutPanel()
		{
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.OptimizedDoubleBuffer, true);
			Dock = DockStyle.Fill;
			Padding = new Padding (0);
			Margin = new Padding (0);
			BackColor = Color.Transparent;
		}

	}
}
