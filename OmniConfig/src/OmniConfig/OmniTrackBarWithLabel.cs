/*
 * A panel pairing a trackbar with a label that shows its value, and delaying user changes before
 * passing them on. Each user change starts a background worker that starts or restarts a 500 ms
 * timer, and SetValue gets the trackbar value only when the timer elapses. Values set through
 * SetTrackBarValue detach the change handler first, so they update the label but never start the
 * timer. The timer field is shared by the worker thread and the timer's thread, so both take
 * lock(this).
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Timers;

namespace OmniConfig
{
    class OmniTrackBarWithLabel : OmniTableLayoutPanel
    {
        OmniLabel valueOmniLabel;
        OmniTrackBar valueOmniTrackBar;
        /// <summary>
        /// Runs from the timer's Elapsed event, on a thread-pool thread rather than the UI thread.
        /// While it is null, changes are shown but not passed on.
        /// </summary>
        internal Action<float> SetValue;

        /// <summary>
        /// Null means no delay is pending. The Elapsed handler sets it back to null so the next
        /// change creates a fresh timer.
        /// </summary>
        System.Timers.Timer settingValueTimer;

        /// <summary>
        /// A track bar with a label beside it that shows its value.
        /// Changes made by the user are passed to SetValue after a short delay.
        /// </summary>
        public OmniTrackBarWithLabel()
        {
            // There is a single row: the trackbar fills the spare width and the label column stays
            // at 35 px.
            RowCount = 1;
            RowStyles.Clear();
            RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            ColumnCount = 2;
            ColumnStyles.Clear();
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35));
            valueOmniLabel = new OmniLabel();
            valueOmniTrackBar = new OmniTrackBar();
            Controls.Add(valueOmniTrackBar, 0, 0);
            Controls.Add(valueOmniLabel, 1, 0);
            // Calling the handler with a null sender fills the label with the starting value
            // without starting a timer. It runs before subscribing, so the handler fires only
            // once.
            valueOmniTrackBar_ValueChanged(null,null);
            valueOmniTrackBar.ValueChanged += valueOmniTrackBar_ValueChanged;
        }

        private void valueOmniTrackBar_ValueChanged(object sender, EventArgs e)
        {
            valueOmniLabel.Text = "" + valueOmniTrackBar.Value;
            if (sender != null)
            {
                // A new worker per change starts the timer off the UI thread.
                var StartOmniTrackBarWithLabelTimer = new BackgroundWorker();
                StartOmniTrackBarWithLabelTimer.DoWork += StartTimer;
                StartOmniTrackBarWithLabelTimer.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Clamps into the trackbar's range, so the label shows the clamped value, not the
        /// argument.
        /// </summary>
        internal void SetTrackBarValue(float value)
        {
            if (value < valueOmniTrackBar.Minimum)
                value = valueOmniTrackBar.Minimum;
            if (value > valueOmniTrackBar.Maximum)
                value = valueOmniTrackBar.Maximum;
            valueOmniTrackBar.ValueChanged -= valueOmniTrackBar_ValueChanged;
            valueOmniTrackBar.Value = value;
            valueOmniLabel.Text = "" + value;
            valueOmniTrackBar.ValueChanged += valueOmniTrackBar_ValueChanged;
        }
        internal void SetMouseEventHandlers(MouseEventHandler mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove)
        {
            valueOmniLabel.MouseDown += mouseDown;
            // Up and move are wrapped in lambdas, so RemoveMouseDownEventHandler cannot detach
            // them later; only mouse-down can be removed.
            valueOmniLabel.MouseUp += ((sender, e) => { mouseUp(sender, e); });
            valueOmniLabel.MouseMove += ((sender, e) => { mouseMove(sender, e); });
            this.MouseDown += mouseDown;
            this.MouseUp += ((sender, e) => { mouseUp(sender, e); });
            this.MouseMove += ((sender, e) => { mouseMove(sender, e); });
        }

        internal void SetCloseEvent(Action<object, PreviewKeyDownEventArgs> closeAction)
        {
            valueOmniTrackBar.PreviewKeyDown+=((sender,e)=>{ closeAction(sender,e); });
        }
        /// <summary>
        /// new hides the base member. Code holding this object as a Control reaches the panel's own
        /// Font and Enabled, not the label's font or the trackbar's state.
        /// </summary>
        internal new Font Font { get { return valueOmniLabel.Font; } set { valueOmniLabel.Font = value; } }
        internal new bool Enabled { get { return valueOmniTrackBar.Enabled; } set { valueOmniTrackBar.Enabled = value; } }

        internal void RemoveMouseDownEventHandler(MouseEventHandler mouseDown)
        {
            valueOmniLabel.MouseDown -= mouseDown;
            this.MouseDown -= mouseDown;
        }

        /// <summary>
        /// Restarting resets the countdown. For example, changes at 0, 300 and 600 ms give one
        /// SetValue call at about 1100 ms.
        /// </summary>
        void StartTimer(Object sender, EventArgs e)
        {
            lock(this)
            {
                if(settingValueTimer==null)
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
        /// SetValue is called while holding the lock, so a change arriving meanwhile waits before
        /// it can start a new timer.
        /// </summary>
        void settingValueTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                if (settingValueTimer != null)
                    settingValueTimer.Stop();
                settingValueTimer = null;
                if (SetValue != null)
                    SetValue(valueOmniTrackBar.GetValue());
            }
        }
    }
}
