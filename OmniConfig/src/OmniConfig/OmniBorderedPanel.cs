/*
 * Panel that docks to fill its parent, paints its BackColor over the client area and then a solid
 * one-pixel border in ForeColor, which starts as the theme green. ResizeRedraw and double
 * buffering make it repaint whole, without flicker, when resized.
 */
using System.Windows.Forms;
using System.Drawing;

namespace OmniConfig
{
	internal class OmniBorderedPanel : Panel
	{
		public OmniBorderedPanel()
		{
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.ResizeRedraw |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.OptimizedDoubleBuffer, true);

			BackColor = Color.Transparent;
			ForeColor = FormManager.OmniGreen ();
			Margin = new Padding (0);
			Padding = new Padding (0);
			Dock = DockStyle.Fill;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			using (SolidBrush brush = new SolidBrush(BackColor))
			{
				e.Graphics.FillRectangle(brush, ClientRectangle);
			}
			ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, ForeColor, ButtonBorderStyle.Solid);
		}
	}
}
