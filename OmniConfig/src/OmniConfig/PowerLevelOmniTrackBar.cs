/*
 * A TrackBar with range 0 to 6 whose value is stored inverted: GetValue returns 6 minus Value and
 * SetValue stores 6 minus the argument. The bar's Value of 6 therefore corresponds to level 0.
 * User changes start a background worker that starts or restarts a 500 ms timer, and SetValueInHW
 * receives the level once the timer elapses. SetValue detaches the change handler, so values set
 * from code are not sent back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Timers;

namespace OmniConfig
{
    /// <summary>
    /// A power level trackbar drawn in the application's colors. Changes are passed to SetValueInHW after a short delay.
    /// </summary>
    class PowerLevelOmniTrackBar : TrackBar
    {
        /// <summary>
        /// Runs on the timer's thread, and the level passed to it comes from GetValue.
        /// </summary>
        internal Action<int> SetValueInHW;

        System.Timers.Timer settingValueTimer;

        public PowerLevelOmniTrackBar()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.Dock = DockStyle.Fill;
            this.Padding = new Padding(0);
            this.Margin = new Padding(0);
            this.BackColor = Color.Black;
            this.ForeColor = FormManager.OmniGreen();
            Maximum = 6;
            Minimum = 0;
            LargeChange = 1;
            SmallChange = 1;
            TickFrequency = 1;
            // Value 6 starts the bar at level 0, since GetValue returns 6 - 6.
            Value = 6;
            ValueChanged += valueChanged;

        }

        /// <summary>
        ///SetValue must be used to set the value.
        /// </summary>
        internal int GetValue()
        {
            // Invoke returns object, so the result is cast back to int. The calling thread waits
            // until the UI thread has read Value.
            if (InvokeRequired)
                return (int)Invoke(new Func<int>(GetValue));
            return 6 - (Value);
        }
        internal void SetValue(int value)
        {
            if (InvokeRequired)
                Invoke(new Action<int>(SetValue), value);
            else
            {
                // Clamping happens before the inversion. For example, 9 becomes 6 and is stored as
                // Value 0, and -2 becomes 0 and is stored as Value 6.
                if (value < Minimum)
                    value = Minimum;
                if (value > Maximum)
                    value = Maximum;
                ValueChanged -= valueChanged;
                Value = 6 - value;
                ValueChanged += valueChanged;
            }
        }
        void valueChanged(object sender,EventArgs e)
        {
            
            var StartOmniTrackBarWithLabelTimer = new BackgroundWorker();
            StartOmniTrackBarWithLabelTimer.DoWork += StartTimer;
            StartOmniTrackBarWithLabelTimer.RunWorkerAsync();
        }

        /// <summary>
        /// The first change creates the timer; later changes within 500 ms restart it, so only the
        /// last level in a burst is sent.
        /// </summary>
        void StartTimer(Object sender, EventArgs e)
        {
            lock (this)
            {
                if (settingValueTimer == null)
                {
                    settingValueTimer = new System.Timers.Timer(500);
                    settingValueTimer.Elapsed += settingValueTimer_Elapsed;
                    settingValueTimer.Start();
                }
                else
                {
                    settingValueTimer.Stop();
                    settingValueTimer.Start();
                }
            }
        }
        /// <summary>
        /// Clearing the field lets the next change build a new timer. GetValue may wait on the UI
        /// thread while this lock is held.
        /// </summary>
        void settingValueTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                if (settingValueTimer != null)
                    settingValueTimer.Stop();
                settingValueTimer = null;
                if (SetValueInHW != null)
                    SetValueInHW(GetValue());
            }
        }
    }
}
