/*
 * Check box styled once at construction: fills its parent, uses Lato with green text on a
 * transparent background, and drops the visual-style back colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OmniConfig
{
	internal class OmniCheckBox : CheckBox
	{
		public OmniCheckBox()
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
			UseVisualStyleBackColor = false;
		}

	}
}
