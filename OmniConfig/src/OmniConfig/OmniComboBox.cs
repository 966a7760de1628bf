/*
 * Drop-down list painted in the theme colours in two layers: OnDrawItem paints the entries of the
 * open list, and WndProc repaints the closed box after each native WM_PAINT. The closed box shows
 * DisplayText, which OnSelectedIndexChanged refreshes; focus, resize and selection changes
 * invalidate to force that repaint. Static helpers build localized "number unit" option lists for
 * height and weight, parse a selected entry back to its number, and format a number into the same
 * entry text.
 */
using System.Windows.Forms;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;

namespace OmniConfig
{
	public class OmniComboBox : ComboBox
	{
		public OmniComboBox()
		{
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.ResizeRedraw |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.OptimizedDoubleBuffer, true);

			DrawMode = DrawMode.OwnerDrawFixed;
			Dock = DockStyle.Fill;
			DropDownStyle = ComboBoxStyle.DropDownList;
			Font = new Font("Lato", 10);

			ForeColor = FormManager.OmniGreen();
			BackColor = Color.Black;
		}

		/// <summary>
		/// ArrowPath is built on the first paint from the size at that moment and reused
		/// afterwards. DisplayText stays empty until a selection is made.
		/// </summary>
		private GraphicsPath ArrowPath;
		private Brush BorderBrush = new SolidBrush(Color.Black);
		private string DisplayText = string.Empty;


		private static int WM_PAINT = 0x000F;
		/// <summary>
		/// Lets the native control paint first, then draws over the whole client area with its own
		/// Graphics: a black fill, a 17-pixel arrow column at the right edge, the text, the arrow,
		/// and a border around the text area.
		/// </summary>
		protected override void WndProc (ref Message m)
		{
			base.WndProc(ref m);

			if (m.Msg == WM_PAINT)
			{
				Graphics graphics = this.CreateGraphics();
				graphics.FillRectangle(BorderBrush, this.ClientRectangle);
				Rectangle arr = new Rectangle(this.Width - 17, 0, 17, this.Height);

				Brush arrowbg = new SolidBrush(DroppedDown ? FormManager.OmniGray () : FormManager.OmniGreen ());

				graphics.FillRectangle(arrowbg, arr);
				// Text comes from DisplayText, not Text, and is drawn at a fixed 4,4 offset.
				graphics.DrawString(DisplayText, Font, new SolidBrush(FormManager.OmniGreen ()), new PointF(4, 4));

				if (ArrowPath == null)
				{
					ArrowPath = new GraphicsPath();
					// For a 100 by 25 box, integer division gives p1 (86, 9), p2 (95, 9) and p3
					// (91, 14), so FillPath closes a downward triangle inside the 83..99 arrow
					// column.
					PointF p1 = new PointF(this.Width - 13 - 1, (this.Height - 5) / 2 - 1);
					PointF p2 = new PointF(this.Width - 6 + 1, (this.Height - 5) / 2 - 1);
					PointF p3 = new PointF(this.Width - 9, (this.Height + 2) / 2 + 1);
					ArrowPath.AddLine(p1, p2);
					ArrowPath.AddLine(p2, p3);
				}

				graphics.SmoothingMode = SmoothingMode.HighQuality;
				// Colours swap while the list is open: a green arrow on a gray column, against a
				// black arrow on green when it is closed.
				Brush arrowdraw = new SolidBrush (DroppedDown ? FormManager.OmniGreen () : Color.Black);
				graphics.FillPath(arrowdraw, ArrowPath);

				// The border covers only the text area left of the arrow column and turns green
				// while the list is open.
				ControlPaint.DrawBorder(graphics, new Rectangle(0, 0, this.Width - 17, this.Height), DroppedDown ? FormManager.OmniGreen () : FormManager.OmniGray (), ButtonBorderStyle.Solid);
				graphics.Dispose();
			}

		}

		protected override void OnLostFocus (System.EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}
		protected override void OnGotFocus (System.EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}
		protected override void OnResize (System.EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}

		/// <summary>
		/// A negative index means there is no item to draw, so only the default background is
		/// painted. Selected entries get gray text on green; the others get green text on black.
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);

			e.DrawBackground();
			if (e.Index < 0)
				return;

			Graphics g = e.Graphics;
			Brush back = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? new SolidBrush(FormManager.OmniGreen()) : new SolidBrush(Color.Black);
			Brush fore = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? new SolidBrush(FormManager.OmniGray ()) : new SolidBrush(FormManager.OmniGreen ());

			g.FillRectangle(back, e.Bounds);
			e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, fore, e.Bounds, StringFormat.GenericDefault);

			back.Dispose();
			fore.Dispose();

			e.DrawFocusRectangle();
		}

		/// <summary>
		/// Caches the selected item's text for WndProc. Clearing the selection resets it to empty.
		/// </summary>
		protected override void OnSelectedIndexChanged (System.EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			DisplayText = SelectedItem != null ? SelectedItem.ToString() : string.Empty;
			Invalidate();
		}

		/// <summary>
		/// Every option builder follows one pattern, one "number unit" entry per integer: kilograms
		/// 2..227 (226 entries), pounds 2..500, metres 0..3, centimetres 0..99, feet 0..10 and
		/// inches 0..11.
		/// </summary>
		internal static List<string> WeightOptions_Metric (OmniEngine.LocalizationManager localization)
		{
			string kilograms = localization.GetString("General.kilograms");
			List<string> ret = new List<string>();
			for (int i = 2; i < 228; i++)
				ret.Add(string.Format("{0} {1}", i.ToString(), kilograms));
			return ret;
		}
		internal static List<string> WeightOptions_Imperial (OmniEngine.LocalizationManager localization)
		{
			string pounds = localization.GetString("General.pounds");
			List<string> ret = new List<string>();
			for (int i = 2; i < 501; i++)
				ret.Add(string.Format("{0} {1}", i.ToString(), pounds));
			return ret;
		}

		internal static List<string> HeightMajorOptions_Metric (OmniEngine.LocalizationManager localization)
		{
			string meters = localization.GetString("General.meters");
			List<string> ret = new List<string>();
			for (int i = 0; i < 4; i++)
				ret.Add(string.Format("{0} {1}", i.ToString(), meters));
			return ret;
		}
		internal static List<string> HeightMinorOptions_Metric (OmniEngine.LocalizationManager localization)
		{
			string centimeters = localization.GetString("General.centimeters");
			List<string> ret = new List<string>();
			for (int i = 0; i < 100; i++)
				ret.Add(string.Format("{0} {1}", i.ToString(), centimeters));
			return ret;
		}
		internal static List<string> HeightMajorOptions_Imperial (OmniEngine.LocalizationManager localization)
		{
			string feet = localization.GetString("General.feet");
			List<string> ret = new List<string>();
			for (int i = 0; i < 11; i++)
				ret.Add(string.Format("{0} {1}", i.ToString(), feet));
			return ret;
		}
		internal static List<string> HeightMinorOptions_Imperial (OmniEngine.LocalizationManager localization)
		{
			string inches = localization.GetString("General.inches");
			List<string> ret = new List<string>();
			for (int i = 0; i < 12; i++)
				ret.Add(string.Format("{0} {1}", i.ToString(), inches));
			return ret;
		}

		/// <summary>
		/// Strips the space and the localized unit from the end of box.Text and parses the rest;
		/// endLen is the unit length plus one. With a 2-character unit, "175 xx" has length 6 and
		/// endLen 3, leaving "175". Text of any other shape makes Substring or int.Parse throw.
		/// </summary>
		internal static int ParseHeight (OmniComboBox box, bool major, bool metric, OmniEngine.LocalizationManager localization)
		{
			int endLen = localization.GetString(metric ? (major ? "General.meters" : "General.centimeters") : (major ? "General.feet" : "General.inches")).Length + 1;
			return int.Parse(box.Text.Substring(0, box.Text.Length - endLen));
		}
		internal static int ParseWeight (OmniComboBox box, bool metric, OmniEngine.LocalizationManager localization)
		{
			int endLen = localization.GetString(metric ? "General.kilograms" : "General.pounds").Length + 1;
			return int.Parse(box.Text.Substring(0, box.Text.Length - endLen));
		}
		/// <summary>
		/// Produces the same text as the matching option entry, so ParseHeight and ParseWeight can
		/// read it back.
		/// </summary>
		internal static string HeightText (int height, bool major, bool metric, OmniEngine.LocalizationManager localization)
		{
			return string.Format("{0} {1}", height, localization.GetString(metric ? (major ? "General.meters" : "General.centimeters") : (major ? "General.feet" : "General.inches")));
		}
		internal static string WeightText (int weight, bool metric, OmniEngine.LocalizationManager localization)
		{
			return string.Format("{0} {1}", weight, localization.GetString(metric ? "General.kilograms" : "General.pounds"));
		}

	}
}
