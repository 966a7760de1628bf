/*
 * Shows session and lifetime steps, distance and calories in a borderless window, fading it in on
 * load and out on close. The constructor builds the designer controls, swaps in localized text and
 * fonts, and wires mouse handlers. The Load handler then starts two System.Timers timers whose
 * handlers run off the UI thread and marshal back with Invoke. The fade timer steps Opacity, and
 * the tracking timer polls omniAPI.GetUserData to refresh the value labels. Closing starts in
 * windowClosePictureBox_Click, which stops polling, fades out and raises CloseTheForm; CloseForm
 * sets the closing flag under lock(this) so SetTrackingData stops writing to the labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;

namespace OmniConfig.FormsMediumUI
{
    public partial class MediumTrackingDataForm : CustomForm
    {
        /// <summary>
        /// Each 20 ms fade tick moves Opacity by 0.05, so a full fade between 0 and 1 takes about
        /// 20 ticks, roughly 400 ms.
        /// </summary>
        const int fadeTimerInterval = 20;
        const double fadeStep = 0.05;

        /// <summary>
        /// The tracking data is polled every 200 ms, five refreshes a second.
        /// </summary>
        const int TrackingTimerInterval = 200;

        OmniEngine.LocalizationManager localization;

        /// <summary>
        /// These defaults match the designer text until InitializeLocalization replaces them;
        /// km_text and mi_text are appended to the distance values.
        /// </summary>
        private string TitleText = "Physical Tracking Data";
        private string SessionText = "Session";
        private string LifetimeText = "Lifetime";
        private string StepText = "Steps";
        private string DistanceText = "Distance";
        private string CaloriesText = "Calories";
        private string ResetSessionButtonText = "Reset Session Data";
        private string km_text = "km";
        private string mi_text = "mi";


        /// <summary>
        /// Must run before SetText, which copies these fields into the controls; whatever GetString
        /// returns is used unchanged.
        /// </summary>
        private void InitializeLocalization()
        {
            TitleText = localization.GetString("TrackingData.Title");
            SessionText = localization.GetString("TrackingData.Session");
            LifetimeText = localization.GetString("TrackingData.Lifetime");
            StepText = localization.GetString("TrackingData.Step");
            DistanceText = localization.GetString("TrackingData.Distance");
            CaloriesText = localization.GetString("TrackingData.Calories");
            ResetSessionButtonText = localization.GetString("TrackingData.ResetSession");
            km_text = localization.GetString("General.kilometers");
            mi_text = localization.GetString("General.miles");
        }

        /// <summary>
        /// Only headers and the button get fixed text here; the six value labels are filled by
        /// SetTrackingData.
        /// </summary>
        private void SetText()
        {
            titleOmniLabel.Text = TitleText;
            sessionOmniLabel.Text = SessionText;
            lifetimeOmniLabel.Text = LifetimeText;
            stepsOmniLabel.Text = StepText;
            distanceOmniLabel.Text = DistanceText;
            caloriesOmniLabel.Text = CaloriesText;
            resetSessionDataOmniButton.Text = ResetSessionButtonText;
        }

        /// <summary>
        /// Overrides the designer fonts, so it must run after InitializeComponent: title font for
        /// the title, major text for row and column headers, minor text for the six values.
        /// </summary>
        private void SetFonts()
        {
            titleOmniLabel.Font = FormManager.OmniFont_Title(clens, customFonts);
            sessionOmniLabel.Font = FormManager.OmniFont_TextMajor(clens, customFonts);
            lifetimeOmniLabel.Font = FormManager.OmniFont_TextMajor(clens, customFonts);
            stepsOmniLabel.Font = FormManager.OmniFont_TextMajor(clens, customFonts);
            distanceOmniLabel.Font = FormManager.OmniFont_TextMajor(clens, customFonts);
            caloriesOmniLabel.Font = FormManager.OmniFont_TextMajor(clens, customFonts);

            sessionStepsOmniLabel.Font = FormManager.OmniFont_TextMinor(clens, customFonts);
            lifetimeStepsOmniLabel.Font = FormManager.OmniFont_TextMinor(clens, customFonts);
            sessionDistanceOmniLabel.Font = FormManager.OmniFont_TextMinor(clens, customFonts);
            lifetimeDistanceOmniLabel.Font = FormManager.OmniFont_TextMinor(clens, customFonts);
            sessionCaloriesOmniLabel.Font = FormManager.OmniFont_TextMinor(clens, customFonts);
            lifetimeCaloriesOmniLabel.Font = FormManager.OmniFont_TextMinor(clens, customFonts);


            resetSessionDataOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
        }

        OmniEngine.CustomFonts customFonts;
        OmniEngine.CommandLineEnables clens;

        /// <summary>
        /// FadeTimer is shared by Load, the close handler and its own Elapsed handler, guarded by
        /// FadeTimerLock; null means no fade is running.
        /// </summary>
        OmniEngine.OmniAPI omniAPI = null;
        System.Timers.Timer FadeTimer;
        System.Timers.Timer TrackingTimer;

        object FadeTimerLock = new object();

        /// <summary>
        /// opening selects the fade direction and turns false once closing starts; closing is set
        /// only by CloseForm and read by SetTrackingData.
        /// </summary>
        bool opening = true;
        bool closing = false;

        /// <summary>
        /// Raised when the fade-out reaches its end; the form relies on the subscriber to close it.
        /// </summary>
        internal event Action CloseTheForm;

        /// <summary>
        /// Opacity starts at 0 so the fade begun in Load starts from invisible, and SetTrackingData
        /// fills the values before the form is shown. The list leaves out the reset button and
        /// close picture box. MouseDownEvent is registered instead of mouseDown so the press
        /// reaches the caller tagged as CustomForms.Tracking.
        /// </summary>
        void InitializeOtherComponents(PreLoadedImages images, int height, Action<object, MouseEventArgs, CustomForms> mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove)
        {
            Height = height;
            windowClosePictureBox.Image = images.WINDOW_CLOSE_GREEN;
            Opacity = 0;
            SetTrackingData();
            MouseDownEventInMain = mouseDown;
            Draggables = new List<Control>(){ buttonTableLayoutPanel,
                                       caloriesOmniLabel,
                                       dataTableLayoutPanel,
                                       distanceOmniLabel,
                                       lifetimeCaloriesOmniLabel,
                                       lifetimeDistanceOmniLabel,
                                       lifetimeOmniLabel,
                                       lifetimeStepsOmniLabel,
                                       mainTableLayoutPanel,
                                       sessionCaloriesOmniLabel,
                                       sessionDistanceOmniLabel,
                                       sessionOmniLabel,
                                       sessionStepsOmniLabel,
                                       stepsOmniLabel,
                                       titleOmniLabel,
                                       titleOmniTableLayoutPanel,
                                       this
             };

            CustomForm.SetMouseEventHandlers(Draggables, MouseDownEvent, mouseUp, mouseMove);
        }


        /// <summary>
        /// InitializeComponent comes first because every later step touches the controls it
        /// creates.
        /// </summary>
        internal MediumTrackingDataForm(OmniEngine.CustomFonts fonts, OmniEngine.OmniAPI api, PreLoadedImages images, OmniEngine.CommandLineEnables clen, OmniEngine.LocalizationManager localization_in, int height, Action<object, MouseEventArgs, CustomForms> mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove)
        {
            customFonts = fonts;
            omniAPI = api;

            clens = clen;
            localization = localization_in;

            InitializeComponent();
            InitializeLocalization();
            SetText();
            InitializeOtherComponents(images, height, mouseDown, mouseUp, mouseMove);

            SetFonts();
        }


        Action<object, MouseEventArgs, CustomForms> MouseDownEventInMain;
        List<Control> Draggables;

        /// <summary>
        /// Does nothing when no handler was supplied.
        /// </summary>
        void MouseDownEvent(object sender, MouseEventArgs e)
        {
            if (MouseDownEventInMain != null) MouseDownEventInMain(sender, e, CustomForms.Tracking);
        }

        /// <summary>
        /// Runs on a timer thread; SetTrackingData marshals itself to the UI thread.
        /// </summary>
        private void TrackingTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            SetTrackingData();
        }


        /// <summary>
        /// Off the UI thread it re-enters itself through Invoke, and the lock keeps a tick from
        /// racing the close handler over FadeTimer. Any exception is swallowed.
        /// </summary>
        private void FadeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<object, System.Timers.ElapsedEventArgs>(FadeTimer_Elapsed), new object[] { sender, e });
                }
                else
                {
                    lock (FadeTimerLock)
                    {
                        // Fading in: from 0 Opacity climbs 0.05, 0.10, and so on; once it reaches
                        // 0.95 it is clamped to 1 and the timer is dropped.
                        if (opening)
                        {
                            if (Opacity >= 0.95)
                            {
                                Opacity = 1;
                                FadeTimer.Stop();
                                FadeTimer = null;
                            }
                            else
                                Opacity += fadeStep;
                        }
                        else
                        {
                            // Fading out: from 1 it drops by 0.05 each tick until it is at or
                            // below 0.05. The timer is then dropped and CloseTheForm raised,
                            // leaving the last visible step on screen.
                            if (Opacity <= fadeStep)
                            {
                                FadeTimer.Stop();
                                FadeTimer = null;
                                if (CloseTheForm != null) CloseTheForm();
                            }
                            else
                                Opacity -= fadeStep;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the right and top edges are used, so the form sits against the main form's right
        /// side. For example, right 800 and top 100 put it at (800, 100).
        /// </summary>
        internal void MoveForm(int MainFormLeft, int MainFormTop, int MainFormRight, int MainFormBottom)
        {
            if (InvokeRequired)
            {
                Invoke(new MoveForms(MoveForm), new object[] { MainFormLeft, MainFormTop, MainFormRight, MainFormBottom });
            }
            else
            {
                Location = new System.Drawing.Point(MainFormRight, MainFormTop);
            }
        }

        /// <summary>
        /// GetUserData returning null starts the same fade-out as the close picture box. Counts use
        /// N0 with group separators and distances N1 in km or miles per Metric, so DistanceKM 3.456
        /// shows as "3.5 km" in an English culture. All exceptions are swallowed.
        /// </summary>
        void SetTrackingData()
        {
            try
            {
                if (InvokeRequired) Invoke(new Action(SetTrackingData));
                else
                    lock (this)
                    {
                        // Once CloseForm has set closing, no further reads or label writes happen.
                        if (closing) return;
                        OmniEngine.BasicUserProfile bup = omniAPI.GetUserData();

                        if (bup == null)
                        {
                            windowClosePictureBox_Click(null, null);
                            return;
                        }


                        sessionStepsOmniLabel.Text = bup.Steps.ToString("N0");
                        sessionDistanceOmniLabel.Text = bup.Metric ? string.Format("{0} {1}", bup.DistanceKM.ToString("N1"), km_text) : string.Format("{0} {1}", bup.DistanceMiles.ToString("N1"), mi_text);
                        sessionCaloriesOmniLabel.Text = bup.Calories.ToString("N0");

                        lifetimeStepsOmniLabel.Text = bup.LifetimeSteps.ToString("N0");
                        lifetimeDistanceOmniLabel.Text = bup.Metric ? string.Format("{0} {1}", bup.LifetimeDistanceKM.ToString("N1"), km_text) : string.Format("{0} {1}", bup.LifetimeDistanceMiles.ToString("N1"), mi_text);
                        lifetimeCaloriesOmniLabel.Text = bup.LifetimeCalories.ToString("N0");
                    }
            }
            catch { }
        }

        /// <summary>
        /// The session data is reset only on a Yes answer; the labels show the change at the next
        /// 200 ms refresh.
        /// </summary>
        private void resetSessionDataOmniButton_Click(object sender, EventArgs e)
        {
            var result = OmniConfig.OmniMessageBox.Show_ResetTrackingData(customFonts, this, clens, localization);
            if (result == System.Windows.Forms.DialogResult.Yes)
                omniAPI.ResetTrackingData();
        }

        /// <summary>
        /// Taking lock(this) lets a refresh already inside SetTrackingData finish before closing
        /// flips. The Stop call is wrapped because TrackingTimer is null if Load never ran.
        /// </summary>
        internal void CloseForm()
        {
            if (InvokeRequired) Invoke(new Action(CloseForm));
            else
            {
                try { TrackingTimer.Stop(); }
                catch { }

                lock (this)
                {
                    closing = true;
                }

                Close();
            }
        }

        /// <summary>
        /// opening is cleared before any Invoke, so a fade-in still running turns around on its
        /// next tick. In that case no second timer is created because FadeTimer is not null.
        /// Mouse-down handling and the reset button are turned off for the fade-out.
        /// </summary>
        private void windowClosePictureBox_Click(object sender, EventArgs e)
        {
            opening = false;

            if (InvokeRequired)
            {
                Invoke(new Action<object, MouseEventArgs>(windowClosePictureBox_Click), new object[] { sender, e });
            }
            else
            {
                CustomForm.RemoveMouseDownEventHandler(Draggables, MouseDownEvent);
                EnableForm(false);
                lock (FadeTimerLock)
                {
                    if (FadeTimer == null)
                    {
                        FadeTimer = new System.Timers.Timer(fadeTimerInterval);
                        FadeTimer.Elapsed += new ElapsedEventHandler(FadeTimer_Elapsed);
                        FadeTimer.Start();
                    }
                    TrackingTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Escape on the reset button starts the same close as the close picture box.
        /// </summary>
        void previewKeyDown_escOnly(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) windowClosePictureBox_Click(null, null);
        }

        /// <summary>
        /// Only the reset button is enabled or disabled here.
        /// </summary>
        internal override void EnableForm(bool en)
        {
            if (InvokeRequired) Invoke(new Action<bool>(EnableForm), new object[] { en });
            else
            {
                resetSessionDataOmniButton.Enabled = en;
            }
        }

        /// <summary>
        /// Both timers start only after the form loads, so the fade-in begins from the opacity of 0
        /// set in InitializeOtherComponents.
        /// </summary>
        private void MediumTrackingDataForm_Load(object sender, EventArgs e)
        {
            FadeTimer = new System.Timers.Timer(fadeTimerInterval);
            FadeTimer.Elapsed += new ElapsedEventHandler(FadeTimer_Elapsed);
            FadeTimer.Start();

            TrackingTimer = new System.Timers.Timer(TrackingTimerInterval);
            TrackingTimer.Elapsed += new ElapsedEventHandler(TrackingTimer_Elapsed);
            TrackingTimer.Start();
        }
    }
}
