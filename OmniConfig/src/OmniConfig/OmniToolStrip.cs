/*
 * Tool strip that paints itself with user painting and double buffering.
 */
using System.Windows.Forms;

namespace OmniConfig
{
	internal class OmniToolStrip : ToolStrip
	{
		public OmniToolStrip()
		{
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.OptimizedDoubleBuffer, true);
		}

	}
}
