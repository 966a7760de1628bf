/*
 * Progress bar drawn by hand. Each paint builds a bitmap that holds the renderer's track where
 * visual styles allow it and a vertical gradient sized by Value over Maximum, then copies the
 * bitmap onto the control in one step.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OmniConfig
{
	internal class OmniProgressBar : ProgressBar
	{

		public OmniProgressBar()
		{
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.ResizeRedraw |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.OptimizedDoubleBuffer, true);
			
			BackColor = FormManager.OmniGreen();
			ForeColor = FormManager.OmniGreen();
			Margin = new Padding (4);
			Padding = new Padding (0);
			Style = ProgressBarStyle.Continuous;
			Dock = DockStyle.Fill;
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// Painting the background breaks the display, so it is skipped.
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			using (Image offscreenImage = new Bitmap(Width, Height))
			{
				using (Graphics offscreen = Graphics.FromImage(offscreenImage))
				{
					Rectangle rect = new Rectangle(0, 0, Width, Height);
					if (ProgressBarRenderer.IsSupported)
						ProgressBarRenderer.DrawHorizontalBar(offscreen, rect);
					rect.Inflate(new Size(-2, -2));
					// Width scales with Value/Maximum inside a 2-pixel inset: a 204-pixel bar at
					// 50 of 100 has a 200-wide track and a 100-wide fill. The minimum of 1 keeps
					// the gradient brush rectangle non-empty.
					rect.Width = (int)(rect.Width * ((double)Value / (double)Maximum));
					if (rect.Width == 0) rect.Width = 1;
					LinearGradientBrush brush = new LinearGradientBrush(rect, BackColor, ForeColor, LinearGradientMode.Vertical);

					offscreen.FillRectangle(brush, 2, 2, rect.Width, rect.Height);
					e.Graphics.DrawImage(offscreenImage, 0, 0);
					offscreenImage.Dispose ();
				}
			}
		}



	}
}
