/*
 * OmniLabel is a label styled once with the theme font and colours. OmniKeyPressLabel makes it
 * focusable and raises CloseThisWindow when Enter or Escape is pressed while it has focus, leaving
 * the closing to subscribers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OmniConfig
{
	internal class OmniLabel : Label
	{
		public OmniLabel()
		{
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.ResizeRedraw |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.OptimizedDoubleBuffer, true);

			Dock = DockStyle.Fill;
			Font = new Font("Lato", 10);

			ForeColor = FormManager.OmniGreen();
			BackColor = Color.Transparent;
			TextAlign = ContentAlignment.MiddleLeft;
			Margin = new Padding (0);
		}

	}

	internal class OmniKeyPressLabel : OmniLabel
	{
		internal event System.Action CloseThisWindow;

		public OmniKeyPressLabel()
		{
			SetStyle(ControlStyles.Selectable, true);
			TabStop = true;
		}

		protected override void OnKeyPress (KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if ((e.KeyChar == '\r') || (e.KeyChar == (char)Keys.Escape))
				if (CloseThisWindow != null)
					CloseThisWindow();
		}



	}

}
