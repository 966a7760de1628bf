/*
 * Shows live motion data from the Omni in one label per field and pulses a receiving indicator.
 * The start button sends the stream request on a background worker; the engine then calls
 * SetMotionData for each message. SetMotionData fills the value labels and sets receivingLevel to
 * full. The UI timer reads and lowers that level on every tick. Load subscribes to the engine
 * event and starts the timer, and Destructor undoes both, so the two must stay paired.
 */
using OmniCommon;
using OmniCommon.Messages;
using OmniEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OmniConfig.FormsMediumUI
{
    /// <summary>
    /// The Advanced window's streaming panel: asks the Omni to stream its motion data and shows
    /// each value as it arrives. The indicator lights up green on every message and fades to gray
    /// within a second when the messages stop.
    /// </summary>
    class MediumStreamingDataControl : CustomPanel, IOmniUserControl
    {
        /// <summary>
        /// Shown for every value before the first message arrives, and afterwards for any field
        /// whose Enable flag is false in that message.
        /// </summary>
        private const string NOTSTREAMED = "--";
        /// <summary>
        /// The indicator loses a tenth of its brightness on each tick, so 10 ticks of 100 ms take
        /// it from green to gray.
        /// </summary>
        private const int fadeInterval = 100;

        #region nonUI fields
        LocalizationManager localization;
        string TitleText = "Motion Data";
        string StartStreamingText = "Start Streaming";
        string ReceivingText = "Receiving Data";
        /// <summary>
        /// InitializeComponent sizes the label arrays and the table rows from this default array
        /// before localization runs. InitializeLocalization then swaps in a new array, and SetText
        /// indexes it by captionOmniLabels.Length, so the localized list needs at least as many
        /// entries, in the same order as the values built in SetMotionData.
        /// </summary>
        string[] CaptionTexts = { "Time Stamp:", "Step Count:", "Ring Angle:", "Ring Delta:", "Game Pad:", "Gun Buttons:", "Step Trigger:" };

        private void InitializeLocalization()
        {
            TitleText = localization.GetString("Advanced.Streaming.Title");
            StartStreamingText = localization.GetString("Advanced.Streaming.StartStreaming");
            ReceivingText = localization.GetString("Advanced.Streaming.Receiving");
            CaptionTexts = new string[] {
                localization.GetString("Advanced.Streaming.Timestamp"),
                localization.GetString("Advanced.Streaming.StepCount"),
                localization.GetString("Advanced.Streaming.RingAngle"),
                localization.GetString("Advanced.Streaming.RingDelta"),
                localization.GetString("Advanced.Streaming.GamePad"),
                localization.GetString("Advanced.Streaming.GunButtons"),
                localization.GetString("Advanced.Streaming.StepTrigger") };
        }

        private void SetText()
        {
            mainOmniGroupBox.Text = TitleText;
            startStreamingOmniButton.Text = StartStreamingText;
            receivingOmniLabel.Text = ReceivingText;
            for (int i = 0; i < captionOmniLabels.Length; i++)
                captionOmniLabels[i].Text = CaptionTexts[i];
        }

        private void SetFonts()
        {
            mainOmniGroupBox.Font = FormManager.OmniFont_TextMajor(clens, customFonts);
            startStreamingOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            receivingOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            for (int i = 0; i < captionOmniLabels.Length; i++)
            {
                captionOmniLabels[i].Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                valueOmniLabels[i].Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            }
        }
        #endregion

        #region fields
        private List<Control> Draggables;
        private MouseEventHandler MouseDownEvent;
        private CustomFonts customFonts;
        private OmniAPI omniAPI;
        private CommandLineEnables clens;
        /// <summary>
        /// Gives the indicator image for a brightness level; it is queried with 0.0 at start-up and
        /// with receivingLevel on each tick.
        /// </summary>
        private PreloadedDataReceivingImages receivingImages = new PreloadedDataReceivingImages();
        private Timer fadeTimer;
        /// <summary>
        /// Brightness of the indicator, 1.0 right after a message and 0.0 once it has faded.
        /// </summary>
        private double receivingLevel = 0.0;

        private OmniGroupBox mainOmniGroupBox;
        private OmniTableLayoutPanel mainOmniTableLayoutPanel;
        private OmniLabel[] captionOmniLabels;
        private OmniLabel[] valueOmniLabels;
        private PictureBox receivingPictureBox;
        private OmniLabel receivingOmniLabel;
        private OmniButton startStreamingOmniButton;
        #endregion

        internal MediumStreamingDataControl(
            CustomFonts fonts,
            OmniAPI api,
            PreLoadedImages ims,
            CommandLineEnables clen,
            LocalizationManager localization_in,
            Action<object, MouseEventArgs> mouseDown,
            Action<object, MouseEventArgs> mouseUp,
            Action<object, MouseEventArgs> mouseMove)
        {
            customFonts = fonts;
            omniAPI = api;
            clens = clen;
            localization = localization_in;

            // Order matters: InitializeComponent creates the labels that SetFonts and SetText
            // write to, and localization must replace the default strings before SetText copies
            // them.
            InitializeComponent();
            InitializeLocalization();
            SetFonts();
            SetText();

            // Kept in a field so RemoveMouseDownEventHandler can pass this same handler back for
            // removal.
            MouseDownEvent = new MouseEventHandler(mouseDown);
            // These controls forward mouse down, up and move to the handlers the constructor
            // received; the start button is not among them.
            Draggables = new List<Control>() { mainOmniGroupBox, mainOmniTableLayoutPanel, receivingPictureBox, receivingOmniLabel };
            Draggables.AddRange(captionOmniLabels);
            Draggables.AddRange(valueOmniLabels);
            CustomPanel.SetMouseEventHandlers(Draggables, MouseDownEvent, mouseUp, mouseMove);
        }

        #region streaming
        private void MediumStreamingDataControl_Load(object sender, EventArgs e)
        {
            // The subscription made here is removed only in Destructor, and the timer keeps
            // ticking until then, even while nothing is streaming.
            omniAPI.MotionDataEvents += SetMotionData;
            fadeTimer.Start();
        }

        /// <summary>
        /// Asks for every motion field. The engine refuses the request while no Omni is
        /// connected; the refusal ends the worker and nothing is shown.
        /// </summary>
        private void startStreamingOmniButton_Click(object sender, EventArgs e)
        {
            MotionDataSelection selection = new MotionDataSelection();
            selection.Timestamp = true;
            selection.StepCount = true;
            selection.RingAngle = true;
            selection.RingDelta = true;
            selection.GamePadData = true;
            selection.GunButtonData = true;
            selection.StepTrigger = true;

            // A new worker is made on each click, so repeated clicks send repeated requests. The
            // engine call runs off the UI thread.
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += (s, args) => { omniAPI.SetStreamingMotionData((MotionDataSelection)args.Argument); };
            bgw.RunWorkerAsync(selection);
        }

        /// <summary>
        /// Runs on the engine's thread; fields the Omni does not stream show "--".
        /// </summary>
        private void SetMotionData(OmniMotionData motionData)
        {
            // The order must match CaptionTexts, because entry i goes to the label beside caption
            // i. The game pad shows both axes in one cell, for example X = 12 and Y = -3 give "12,
            // -3".
            string[] values = {
                motionData.EnableTimestamp ? motionData.Timestamp.ToString() : NOTSTREAMED,
                motionData.EnableStepCount ? motionData.StepCount.ToString() : NOTSTREAMED,
                motionData.EnableRingAngle ? motionData.RingAngle.ToString() : NOTSTREAMED,
                motionData.EnableRingDelta ? motionData.RingDelta.ToString() : NOTSTREAMED,
                motionData.EnableGamePadData ? motionData.GamePad_X.ToString() + ", " + motionData.GamePad_Y.ToString() : NOTSTREAMED,
                motionData.EnableGunButtonData ? motionData.GunButtonData.ToString() : NOTSTREAMED,
                motionData.EnableStepTrigger ? motionData.StepTrigger.ToString() : NOTSTREAMED };
            for (int i = 0; i < values.Length; i++)
                UpdateLabel(valueOmniLabels[i], values[i]);
            // Reset after the labels are written, so the next tick shows the full-brightness image
            // whatever level the fade had reached.
            receivingLevel = 1.0;
        }

        private void fadeTimer_Tick(object sender, EventArgs e)
        {
            // The image is drawn before the level drops, so the first tick after a message shows
            // level 1.0, the next 0.9, and so on. Math.Max keeps the level from going below 0.0
            // while idle.
            UpdateImage(receivingPictureBox, receivingImages.GetImage(receivingLevel));
            receivingLevel = Math.Max(0.0, receivingLevel - 0.1);
        }
        #endregion

        #region IOmniUserControl
        /// <summary>
        /// Called from another thread, it re-runs itself on the UI thread through Invoke and sets
        /// Dock there.
        /// </summary>
        public void SetDock(DockStyle style)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<DockStyle>(SetDock), new object[] { style });
            else
                this.Dock = style;
        }

        /// <summary>
        /// Must be called before the panel is dropped, so the API stops calling into it.
        /// </summary>
        public void Destructor()
        {
            omniAPI.MotionDataEvents -= SetMotionData;
            fadeTimer.Stop();
        }

        public Control GetControl()
        {
            return this;
        }

        /// <summary>
        /// Only the start button is enabled or disabled; incoming data still updates the labels.
        /// </summary>
        public void EnableControl(bool en)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<bool>(EnableControl), new object[] { en });
            else
                startStreamingOmniButton.Enabled = en;
        }

        public void RemoveMouseDownEventHandler()
        {
            CustomPanel.RemoveMouseDownEventHandler(Draggables, MouseDownEvent);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The table has margin columns of 20 px, a 200 px caption column and a filling value
        /// column. Its rows are a 10 px top row, one 30 px row per field, 45 px for the indicator,
        /// 50 px for the button and a filling row. With 7 captions that makes RowCount 11.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainOmniGroupBox = new OmniGroupBox();
            this.mainOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.captionOmniLabels = new OmniLabel[CaptionTexts.Length];
            this.valueOmniLabels = new OmniLabel[CaptionTexts.Length];
            this.receivingPictureBox = new PictureBox();
            this.receivingOmniLabel = new OmniLabel();
            this.startStreamingOmniButton = new OmniButton();
            this.fadeTimer = new Timer();
            this.mainOmniGroupBox.SuspendLayout();
            this.mainOmniTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainOmniTableLayoutPanel: one row per motion field, the indicator and the button
            // below, and the rest of the height left empty
            // 
            this.mainOmniTableLayoutPanel.ColumnCount = 4;
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.RowCount = CaptionTexts.Length + 4;
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            for (int i = 0; i < CaptionTexts.Length; i++)
            {
                this.captionOmniLabels[i] = new OmniLabel();
                this.valueOmniLabels[i] = new OmniLabel() { Text = NOTSTREAMED };
                this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
                this.mainOmniTableLayoutPanel.Controls.Add(this.captionOmniLabels[i], 1, i + 1);
                this.mainOmniTableLayoutPanel.Controls.Add(this.valueOmniLabels[i], 2, i + 1);
            }
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.Controls.Add(this.receivingPictureBox, 1, CaptionTexts.Length + 1);
            this.mainOmniTableLayoutPanel.Controls.Add(this.receivingOmniLabel, 2, CaptionTexts.Length + 1);
            this.mainOmniTableLayoutPanel.Controls.Add(this.startStreamingOmniButton, 1, CaptionTexts.Length + 2);
            // 
            // receivingPictureBox
            // 
            this.receivingPictureBox.Dock = DockStyle.Fill;
            this.receivingPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.receivingPictureBox.Image = receivingImages.GetImage(0.0);
            // 
            // startStreamingOmniButton
            // 
            this.startStreamingOmniButton.Click += new EventHandler(this.startStreamingOmniButton_Click);
            // 
            // fadeTimer
            // 
            this.fadeTimer.Interval = fadeInterval;
            this.fadeTimer.Tick += new EventHandler(this.fadeTimer_Tick);
            // 
            // mainOmniGroupBox
            // 
            this.mainOmniGroupBox.Controls.Add(this.mainOmniTableLayoutPanel);
            this.mainOmniGroupBox.Dock = DockStyle.Fill;
            this.mainOmniGroupBox.ForeColor = Color.FromArgb(142, 199, 59);
            // 
            // MediumStreamingDataControl
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.mainOmniGroupBox);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Name = "MediumStreamingDataControl";
            this.Size = new Size(1000, 400);
            this.Load += new EventHandler(this.MediumStreamingDataControl_Load);
            this.mainOmniTableLayoutPanel.ResumeLayout(false);
            this.mainOmniGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
