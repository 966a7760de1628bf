/*
 * Shows a borderless about window that lists the UI and library versions and fades itself in and
 * out. The constructor builds the designer controls, applies fonts, loads localized strings, then
 * fills the labels and sets height, zero opacity, mouse handlers and logo margins. That order
 * matters because the label text reads the localized fields. Load starts a timer whose ticks run
 * on the UI thread and raise Opacity. A close click or the key-press label's close request flips
 * the opening flag, so the same tick handler fades down and finally raises CloseTheForm, leaving
 * the real close to its subscriber.
 */
using OmniCommon;
using OmniEngine;
using TelbeRex.models;
using System;
using System.Windows.Forms;

namespace OmniConfig.FormsMediumUI
{
    internal partial class MediumAboutForm : CustomForm
    {
        #region Fade Timer
        /// <summary>
        /// Milliseconds between fade ticks; with fadeStep this gives about 20 ticks, roughly 0.4 s,
        /// for a full fade.
        /// </summary>
        private const int fadeTimerInterval = 20;
        private const double fadeStep = 0.05;
        internal event Action CloseTheForm;
        /// <summary>
        /// Shared by the Load, click and tick handlers; set to null once a fade finishes, so a new
        /// fade may create another.
        /// </summary>
        private System.Timers.Timer FadeTimer;
        private object FadeTimerLock = new object();
        /// <summary>
        /// Chooses the fade direction for each tick; the close path sets it to false while a
        /// fade-in may still be running.
        /// </summary>
        private bool opening = true;
        #endregion

        /// <summary>
        /// Main-window mouse-down callback; MouseDownEvent forwards to it with this form's
        /// CustomForms tag.
        /// </summary>
        private Action<object, MouseEventArgs, CustomForms> MouseDownEventInMain;
        /// <summary>
        /// Every control wired to the shared mouse handlers, the form itself included; kept so the
        /// close path can detach the mouse-down handler from the same set.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Forms.Control> Draggables;

        #region Deal with localization and fonts
        /// <summary>
        /// Defaults only; InitializeLocalization overwrites all of them in the constructor before
        /// any label reads them.
        /// </summary>
        private string TitleText = "About Omni Connect";
        private string UIVersionText = "UI Version:";
        private string CommonVersionText = "Common DLL Version:";
        private string OnlineVersionText = "Online DLL Version:";
        private string HIDVersionText = "HID DLL Version:";
        private string NeedHelpText = "Need help? Contact us at support@vendor.example.";
        private string UnknownText = "Unknown";

        /// <summary>
        /// Must run before InitializeOtherComponents, which copies these strings into the labels.
        /// </summary>
        private void InitializeLocalization(LocalizationManager localization)
        {
            TitleText = localization.GetString("About.Title");
            UIVersionText = localization.GetString("About.VersionUI");
            CommonVersionText = localization.GetString("About.VersionCommon");
            OnlineVersionText = localization.GetString("About.VersionOnline");
            HIDVersionText = localization.GetString("About.VersionHID");
            NeedHelpText = localization.GetString("About.NeedHelp");
            UnknownText = localization.GetString("About.Unknown");
        }

        /// <summary>
        /// Needs the designer labels to exist, so it runs after InitializeComponent.
        /// </summary>
        private void SetFonts(CommandLineEnables clens, CustomFonts customFonts)
        {
            titleOmniLabel.Font = FormManager.OmniFont_Title(clens, customFonts);
            uiVersionOmniLabel.Font = FormManager.OmniFont_TextMinor(clens, customFonts);
            commonDLLOmniLabel.Font = FormManager.OmniFont_TextMinor(clens, customFonts);
            hidDLLOmniLabel.Font = FormManager.OmniFont_TextMinor(clens, customFonts);
            onlineDLLOmniLabel.Font = FormManager.OmniFont_TextMinor(clens, customFonts);
            needHelpOmniLabel.Font = FormManager.OmniFont_TextMinor(clens, customFonts);
        }
        #endregion

        #region Behaviors Aside From Controls' Event Handlers
        private void InitializeOtherComponents(PreLoadedImages images, int height, Action<object, MouseEventArgs, CustomForms> mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove)
        {
            logoPictureBox.Image = images.OMNI_LOGO_ABOUT;
            windowClosePictureBox.Image = images.WINDOW_CLOSE_GREEN;
            focusedOmniKeyPressLabel.CloseThisWindow += new System.Action(focusedOmniKeyPressLabel_CloseWindow);
            titleOmniLabel.Text = TitleText;
            // Each version lookup sits in its own try, so a failure in one, for example a null
            // assembly Version, shows UnknownText on that label only.
            try { uiVersionOmniLabel.Text = string.Format("{0} {1}", UIVersionText, Application.ProductVersion); }
            catch { uiVersionOmniLabel.Text = string.Format("{0} {1}", UIVersionText, UnknownText); }
            try { commonDLLOmniLabel.Text = string.Format("{0} {1}", CommonVersionText, typeof(OmniPacketBuilder).Assembly.GetName().Version.ToString()); }
            catch { commonDLLOmniLabel.Text = string.Format("{0} {1}", CommonVersionText, UnknownText); }
            try { hidDLLOmniLabel.Text = string.Format("{0} {1}", HIDVersionText, typeof(OmniHid.HIDComm).Assembly.GetName().Version.ToString()); }
            catch { hidDLLOmniLabel.Text = string.Format("{0} {1}", HIDVersionText, UnknownText); }
            try { onlineDLLOmniLabel.Text = string.Format("{0} {1}", OnlineVersionText, typeof(User).Assembly.GetName().Version.ToString()); }
            catch { onlineDLLOmniLabel.Text = string.Format("{0} {1}", OnlineVersionText, UnknownText); }
            try { needHelpOmniLabel.Text = NeedHelpText; }
            catch { needHelpOmniLabel.Text = UnknownText; }
            // Replaces the designer height with the caller's value.
            this.Height = height;
            // Starts invisible so the fade-in begun in Load ramps up from zero.
            Opacity = 0;
            MouseDownEventInMain = mouseDown;
            Draggables = new System.Collections.Generic.List<System.Windows.Forms.Control>
            {
                commonDLLOmniLabel,
                focusedOmniKeyPressLabel,
                hidDLLOmniLabel,
                logoPictureBox,
                mainTableLayoutPanel,
                needHelpOmniLabel,
                onlineDLLOmniLabel,
                titleOmniLabel,
                titleOmniTableLayoutPanel,
                uiVersionOmniLabel,
                this
            };
            CustomForm.SetMouseEventHandlers(Draggables, MouseDownEvent, mouseUp, mouseMove);

            // Keeps the logo about 1.77 times as wide as it is tall by centring it with side
            // margins. Example: width 379 minus two 20-pixel columns gives a row of 339; a logo
            // 100 high gives 177, so each margin is (339 − 177) / 2 = 81. The margin is clamped at
            // 0 when the row is narrower than the logo.
            int deltaWidth = (int)(1.77 * logoPictureBox.Height);
            int rowWidth = this.Width - 2 * (int)mainTableLayoutPanel.ColumnStyles[0].Width;
            int margins = Math.Max((rowWidth - deltaWidth) / 2, 0);
            logoPictureBox.Margin = new Padding(margins, 0, margins, 0);
        }
        #endregion

        internal MediumAboutForm(CustomFonts fonts, PreLoadedImages images, CommandLineEnables clens, LocalizationManager localization, int height, Action<object, MouseEventArgs, CustomForms> mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove)
        {
            InitializeComponent();
            SetFonts(clens, fonts);
            InitializeLocalization(localization);
            InitializeOtherComponents(images, height, mouseDown, mouseUp, mouseMove);
        }

        // control events

        private void MouseDownEvent(object sender, MouseEventArgs e)
        {
            if (MouseDownEventInMain != null)
                MouseDownEventInMain(sender, e, CustomForms.About);
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed off the UI thread, so the call is re-run through
        /// Invoke before touching Opacity. Any exception is swallowed.
        /// </summary>
        private void FadeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<object, System.Timers.ElapsedEventArgs>(FadeTimer_Elapsed), sender, e);
                }
                else
                {
                    lock (FadeTimerLock)
                    {
                        if (opening)
                        {
                            // Snaps to 1.0 instead of adding a step that could pass the maximum.
                            if (Opacity >= 0.95)
                            {
                                Opacity = 1.0;
                                FadeTimer.Stop();
                                FadeTimer = null;
                            }
                            else
                                Opacity += fadeStep;
                        }
                        else
                        {
                            // Fading down stops once one step or less remains, then hands off to
                            // CloseTheForm.
                            if (Opacity <= fadeStep)
                            {
                                FadeTimer.Stop();
                                FadeTimer = null;
                                if (CloseTheForm != null)
                                    CloseTheForm();
                            }
                            else
                                Opacity -= fadeStep;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Puts this form flush against the left edge of the main window, tops aligned; for example
        /// MainFormLeft 500 and Width 379 give Left 121.
        /// </summary>
        internal void MoveForm(int MainFormLeft, int MainFormTop, int MainFormRight, int MainFormBottom)
        {
            if (InvokeRequired)
            {
                Invoke(new MoveForms(this.MoveForm), new object[] { MainFormLeft, MainFormTop, MainFormRight, MainFormBottom });
            }
            else
            {
                Location = new System.Drawing.Point(MainFormLeft - Width, MainFormTop);
            }
        }

        private void windowClosePictureBox_Click(object sender, EventArgs e)
        {
            // Set before the thread check so a fade-in timer that is still running turns round on
            // its next tick.
            opening = false;
            if (InvokeRequired)
            {
                Invoke(new Action<object, MouseEventArgs>(windowClosePictureBox_Click), sender, e);
            }
            else
            {
                CustomForm.RemoveMouseDownEventHandler(Draggables, MouseDownEvent);
                EnableForm(false);
                lock (FadeTimerLock)
                {
                    // Starts a timer only if none is running, so repeated clicks, or a click
                    // during fade-in, reuse the current timer.
                    if (FadeTimer == null)
                    {
                        FadeTimer = new System.Timers.Timer(fadeTimerInterval);
                        FadeTimer.Elapsed += new System.Timers.ElapsedEventHandler(FadeTimer_Elapsed);
                        FadeTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing for this form, so the call in the close path has no effect here.
        /// </summary>
        internal override void EnableForm(bool en)
        {
        }

        /// <summary>
        /// The key-press label's close request follows the same fade-out path as the close button,
        /// passing null event data.
        /// </summary>
        private void focusedOmniKeyPressLabel_CloseWindow()
        {
            windowClosePictureBox_Click(focusedOmniKeyPressLabel, null);
        }

        private void MediumAboutForm_Load(object sender, EventArgs e)
        {
            FadeTimer = new System.Timers.Timer(fadeTimerInterval);
            FadeTimer.Elapsed += new System.Timers.ElapsedEventHandler(FadeTimer_Elapsed);
            FadeTimer.Start();
        }
    }
}
