/*
 * Group box painted by hand. Its caption is drawn at the top left, and a one-pixel frame in
 * ForeColor surrounds the content, with a gap in the top edge where the caption sits.
 */
using System.Windows.Forms;
using System.Drawing;

namespace OmniConfig
{
	internal class OmniGroupBox : GroupBox
	{
		public OmniGroupBox()
		{
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.OptimizedDoubleBuffer, true);


			Dock = DockStyle.Fill;
			Padding = new Padding (0);
			Margin = new Padding (0);

			BackColor = Color.Transparent;
			ForeColor = FormManager.OmniGreen();
			Font = new Font ("Lato Black", 10, FontStyle.Bold);
		}

		protected override void OnPaint (PaintEventArgs e)
		{
			Graphics p = e.Graphics;

			Brush backBrush = new SolidBrush (ForeColor);
			Brush foreBrush = new SolidBrush(ForeColor);
			Pen pen = new Pen (foreBrush);

			SizeF contentSize = p.MeasureString(Text, Font);
			// The frame starts half a caption height down, so its top edge runs through the text.
			// With a 16-pixel caption and a 200 by 100 client area, the frame spans 0..199 across
			// and 8..99 down. The top edge is drawn as two segments, one before Padding.Left and
			// one after the measured caption width.
			Rectangle contentRect = new Rectangle(ClientRectangle.X, ClientRectangle.Y + (int)(contentSize.Height / 2), ClientRectangle.Width - 1, ClientRectangle.Height - (int)(contentSize.Height / 2) - 1 );

			p.DrawString (Text, Font, backBrush, Padding.Left, 0);

			p.DrawLine (pen, contentRect.Location, new Point (contentRect.X, contentRect.Y + contentRect.Height));
			p.DrawLine (pen, new Point (contentRect.X + contentRect.Width, contentRect.Y), new Point (contentRect.X + contentRect.Width, contentRect.Y + contentRect.Height));
			p.DrawLine (pen, new Point (contentRect.X, contentRect.Y + contentRect.Height), new Point (contentRect.X + contentRect.Width, contentRect.Y + contentRect.Height));
			p.DrawLine (pen, new Point (contentRect.X, contentRect.Y), new Point (contentRect.X + Padding.Left, contentRect.Y));
			p.DrawLine (pen, new Point (contentRect.X + Padding.Left + (int)contentSize.Width, contentRect.Y), new Point (contentRect.X + contentRect.Width, contentRect.Y));


		}
	}
}
