/*
 * Themed label that acts as a button. Mouse, focus and selection events each set a flag and
 * invalidate, and OnPaint derives the colours from those flags on every repaint. Enter reaches the
 * same click path as the mouse. OmniImageButton adds an icon from PreLoadedImages, choosing its
 * green or gray variant from the same pressed and selected flags.
 */
using System.Windows.Forms;
using System.Drawing;

namespace OmniConfig
{
	internal class OmniButton : Label
	{
		/// <summary>
		/// Paint state flags. Each is changed only by its event handler or SetSelected and is
		/// followed by Invalidate, so OnPaint sees every change.
		/// </summary>
		protected bool _selected = false;
		protected bool btnDown = false;
		protected bool mouseIsOver = false;
		protected bool tabActive = false;

		/// <summary>
		/// Callable from any thread: off the UI thread it re-enters itself through Invoke and
		/// blocks until the flag is stored.
		/// </summary>
		internal void SetSelected(bool sel)
		{
			if (InvokeRequired)
			{
				Invoke (new System.Action<bool> (SetSelected), sel);
			}
			else
			{
				_selected = sel;
				Invalidate();
			}
		}

		internal bool GetSelected ()
		{
			return _selected;
		}

		public OmniButton()
		{
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.ResizeRedraw |
					 ControlStyles.Selectable |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.OptimizedDoubleBuffer, true);

			Dock = DockStyle.Fill;
			Font = new Font("Lato Black", 10, FontStyle.Bold);
			ForeColor = FormManager.OmniGreen();
			BackColor = Color.Transparent;
			FlatStyle = FlatStyle.Flat;
			BorderStyle = BorderStyle.None;
			Margin = new Padding (4);
			TextAlign = ContentAlignment.MiddleCenter;
			TabStop = true;
		}

		protected override void OnMouseEnter (System.EventArgs e)
		{
			mouseIsOver = true;
			base.OnMouseEnter(e);
			Invalidate();
		}

		protected override void OnMouseLeave (System.EventArgs e)
		{
			mouseIsOver = false;
			base.OnMouseLeave(e);
			Invalidate();
		}

		protected override void OnMouseDown (System.Windows.Forms.MouseEventArgs mevent)
		{
			Focus();
			btnDown = true;
			base.OnMouseDown(mevent);
			Invalidate();
		}

		protected override void OnMouseUp (System.Windows.Forms.MouseEventArgs mevent)
		{
			btnDown = false;
			base.OnMouseUp(mevent);
			Invalidate();
		}

		protected override void OnEnter (System.EventArgs e)
		{
			tabActive = true;
			base.OnEnter(e);
			Invalidate();
		}

		protected override void OnLeave (System.EventArgs e)
		{
			tabActive = false;
			base.OnLeave(e);
			Invalidate();
		}

		protected override void OnKeyPress (KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// Enter raises Click with a synthetic left-button event, so keyboard activation
			// reaches the click handlers.
			if (e.KeyChar == '\r')
				this.OnClick(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0));
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			// Pressed or selected gives black text on green; otherwise hover or focus gives a gray
			// background. These are set before base.OnPaint draws the text.
			ForeColor = btnDown | _selected ? Color.Black : FormManager.OmniGreen();
			BackColor = btnDown | _selected ? FormManager.OmniGreen() : (mouseIsOver | tabActive ? FormManager.OmniGray() : Color.Transparent);

			base.OnPaint(pevent);

			// DrawRectangle covers Width+1 pixels, so shrinking by one keeps the outline inside: a
			// 100-wide button is outlined over 0..99.
			Rectangle r = this.DisplayRectangle;
			r.Height -= 1;
			r.Width -= 1;
			pevent.Graphics.DrawRectangle(
				new Pen(mouseIsOver ? FormManager.OmniGray() : FormManager.OmniGreen()),
				r);
		}
	}


	internal class OmniImageButton : OmniButton
	{
		internal PreLoadedImages images;
		internal ToolStripItems item = ToolStripItems.Advanced_Streaming;

		public OmniImageButton()
		{
			TextAlign = ContentAlignment.MiddleRight;
			ImageAlign = ContentAlignment.MiddleLeft;
		}


		protected override void OnPaint(PaintEventArgs pevent)
		{
			// After the base paint, the gray icon is used when pressed or selected and the green
			// one otherwise; a null images leaves Image unchanged.
			base.OnPaint(pevent);
			if (images != null)
				Image = btnDown | _selected ? images.GetMenu_Gray(item) : images.GetMenu_Green(item);
		}

	}
}
