/*
 * Track bar that exposes float values by scaling the native integers by precision (0.1), so its
 * 0.5 to 5 range is stored as 5 to 50. GetValue reads the value from any thread.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace OmniConfig
{
	internal class OmniTrackBar : TrackBar
	{
		private float precision = 0.1f;

		public OmniTrackBar()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			Dock = DockStyle.Fill;
			Padding = new Padding (0);
			Margin = new Padding (0);

			BackColor = Color.Black;
			ForeColor = FormManager.OmniGreen ();

			Maximum = 5f;
			Minimum = 0.5f;

			LargeChange = 0.5f;
			SmallChange = 0.1f;
			TickFrequency = 0.5f;
			Value = 1f;
		}

		/// <summary>
		/// Setters divide by precision and round to an integer step, and getters multiply back, so
		/// setting Value to 0.37 stores 4 and reads back as 0.4.
		/// </summary>
		internal float LargeChange { get { return base.LargeChange * precision; } set { base.LargeChange = (int)Math.Round (value / precision); } }
		internal float Maximum { get { return base.Maximum * precision; } set { base.Maximum = (int)Math.Round (value / precision); } }
		internal float Minimum { get { return base.Minimum * precision; } set { base.Minimum = (int)Math.Round (value / precision); } }
		internal float SmallChange { get { return base.SmallChange * precision; } set { base.SmallChange = (int)Math.Round (value / precision); } }
		internal float Value { get { return base.Value * precision; } set { base.Value = (int)Math.Round (value / precision); } }
		internal float TickFrequency { get { return base.TickFrequency * precision; } set { base.TickFrequency = (int)Math.Round (value / precision); } }

		internal float GetValue ()
		{
			if (InvokeRequired) {
				// Off the UI thread it re-runs itself through Invoke and unboxes the returned
				// float.
				return (float)this.Invoke(new System.Func<float>(GetValue));
			}
			else
			return Value;
		}
	}
}
