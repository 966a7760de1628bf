/*
 * Wraps a borderless TextBox in a panel so the panel can paint a thick border around it; 3 pixels
 * of padding leave room for that border. The inner box's Enter, Leave and Resize events invalidate
 * the panel, so the border is green while the box is focused and gray otherwise. Text, password
 * mode, shortcuts, focus, font, KeyDown and TextChanged pass through to the inner box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OmniConfig
{
	internal class OmniTextBox : Panel
	{
		private TextBox TextBox;

		/// <summary>
		/// These hide the panel's own members and forward to the inner box, so callers get the
		/// typed text rather than the panel's.
		/// </summary>
		internal string Text { get { return TextBox.Text; } set { TextBox.Text = value; } }
		internal bool PasswordTextBox { get { return TextBox.UseSystemPasswordChar; } set { TextBox.UseSystemPasswordChar = value; } }
		internal bool ShortcutsEnabled { get { return TextBox.ShortcutsEnabled; } set { TextBox.ShortcutsEnabled = value; } }

		private Color normalBorderColor = FormManager.OmniGray();
		private Color focusedBorderColor = FormManager.OmniGreen();

		public OmniTextBox()
		{
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.ResizeRedraw |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.OptimizedDoubleBuffer, true);

			BackColor = Color.Transparent;
			DoubleBuffered = true;
			Padding = new Padding (3);
			Margin = new Padding(0, 6, 0, 6);
			Dock = DockStyle.Fill;

			TextBox = new TextBox();

			TextBox.BackColor = Color.Black;
			TextBox.ForeColor = FormManager.OmniGreen();
			TextBox.Font = new Font("Lato", 10);
			TextBox.AutoSize = false;
			TextBox.Margin = new Padding(2, 4, 2, 4);
			TextBox.BorderStyle = BorderStyle.None;
			TextBox.Dock = DockStyle.Fill;
			TextBox.Enter += TextBox_Refresh;
			TextBox.Leave += TextBox_Refresh;
			TextBox.Resize += TextBox_Refresh;

			Controls.Add(TextBox);
			TextBox.KeyDown += new KeyEventHandler (textBox_KeyDown);
			TextBox.TextChanged += new System.EventHandler (textBox_TextChanged);
		}

		private void TextBox_Refresh(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Clears to the window colour, then draws the 3-pixel border; the inner box covers the
			// padded middle.
			e.Graphics.Clear(SystemColors.Window);

			using (Pen pen = new Pen(TextBox.Focused ? focusedBorderColor : normalBorderColor, 3))
			{
				e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1));
			}

			base.OnPaint(e);
		}


		/// <summary>
		/// Re-raised by the handlers below with the inner TextBox as sender, not this panel.
		/// </summary>
		public new event KeyEventHandler KeyDown;
		public new event System.EventHandler TextChanged;

		internal void textBox_KeyDown (object sender, KeyEventArgs e)
		{
			if (KeyDown != null)
				KeyDown(sender, e);
		}
		internal void textBox_TextChanged (object sender, System.EventArgs e)
		{
			if (TextChanged != null)
				TextChanged(sender, e);
		}

		internal new void Focus ()
		{
			TextBox.Focus();
		}

		internal void SetFont (Font font)
		{
			TextBox.Font = font;
		}

	}
}
