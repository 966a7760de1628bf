/*
 * Runs a borderless, draggable window that lists four devices (Omni, Pod 1, Pod 2, Streaming) on
 * the left and shows one device's information control on the right, swapping that control whenever
 * a device button is clicked. The constructor fetches text by key, builds the starting panel and
 * sets fonts; Load then subscribes to OmniAPI events to keep the button images current and starts
 * a fade-in timer. The close button, Escape and FadeForm all run one close path: it unsubscribes,
 * disables the buttons and makes the timer fade out, and when opacity bottoms out the panel is
 * torn down and CloseTheForm subscribers are called. Timer ticks are marshalled to the UI thread
 * and share the opening flag and FadeTimer field under FadeTimerLock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using OmniEngine;

namespace OmniConfig.FormsMediumUI
{
    public partial class MediumAdvancedForm : CustomForm
    {
        #region Local Variables

        /// <summary>
        /// The width of the About Form.
        /// </summary>
        private const int ABOUT_WINDOW_WIDTH = 303;

        /// <summary>
        /// The time in Milliseconds between calls to the fade/show timer.
        /// </summary>
        private const int fadeTimerInterval = 20;

        /// <summary>
        /// How much to change the opacity by on each fade/show timer Tick.
        /// </summary>
        private const double fadeStep = 0.05;

        /// <summary>
        /// Default strings; InitializeLocalization overwrites each one in the constructor before
        /// SetText copies them onto the controls.
        /// </summary>
        private string TitleText = "Advanced Information";
        private string SelectDeviceText = "Select Device";
        private string InformationText = "Information";
        private string DeviceOmniText = "Omni";
        private string DevicePod1Text = "Pod 1";
        private string DevicePod2Text = "Pod 2";
        private string DeviceStreamingText = "Streaming";

        private LocalizationManager localization;

        /// <summary>
        /// Backing delegate for CloseTheForm, called by FadeTimer_Elapsed once the fade-out
        /// finishes.
        /// </summary>
        private Action closeTheFormHandler;

        private CustomFonts customFonts;
        private OmniAPI omniAPI;
        private PreLoadedImages images;
        /// <summary>
        /// The control currently shown inside informationOmniGroupBox, or null before SetPanel
        /// first runs; SetPanel replaces it and calls Destructor on the old one.
        /// </summary>
        private IOmniUserControl informationPanel;
        private CommandLineEnables clens;
        /// <summary>
        /// Non-null only while a fade is running; a finished fade sets it back to null, and the
        /// close path treats null as no fade in progress.
        /// </summary>
        private System.Timers.Timer FadeTimer;
        #endregion

        #region External Events
        /// <summary>
        /// Supplied by the owning form; MouseDownEvent forwards to it with CustomForms.Advanced
        /// added so the owner knows which window is being dragged.
        /// </summary>
        private Action<object, MouseEventArgs, CustomForms> MouseDownEventInMain;
        private Action<object, MouseEventArgs> Movement_MouseUp;
        private Action<object, MouseEventArgs> Movement_MouseMove;
        #endregion

        #region Closing Variables
        /// <summary>
        /// The controls that can be used to drag the form.
        /// </summary>
        private List<Control> Draggables;

        /// <summary>
        /// Serializes each fade tick with the close path's check-and-start of FadeTimer.
        /// </summary>
        private readonly object FadeTimerLock = new object();

        /// <summary>
        /// True during fade-in; windowClosePictureBox_Click sets it false, which turns every later
        /// tick into a fade-out step.
        /// </summary>
        private bool opening = true;
        #endregion


        #region Init Functions
        /// <summary>
        /// Order matters: InitializeComponent must run first because every later step writes to
        /// designer controls, and InitializeLocalization must precede SetText so the fetched
        /// strings, not the defaults, are shown.
        /// </summary>
        internal MediumAdvancedForm(CustomFonts fonts, OmniAPI api, PreLoadedImages ims, LocalizationManager localization_in, CommandLineEnables clen, Action<object, MouseEventArgs, CustomForms> mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove, AdvancedPanels startingPanel = AdvancedPanels.Omni)
        {
            customFonts = fonts;
            omniAPI = api;
            images = ims;
            localization = localization_in;
            clens = clen;
            MouseDownEventInMain = mouseDown;
            Movement_MouseUp = mouseUp;
            Movement_MouseMove = mouseMove;

            InitializeComponent();
            InitializeLocalization();
            SetText();
            InitializeOtherComponents(startingPanel);
            SetFonts();
        }

        /// <summary>
        /// Subscriptions are added and removed with a compare-and-swap loop on closeTheFormHandler,
        /// so a handler added or removed from another thread is not lost. If another thread changes
        /// closeTheFormHandler between the read and the swap, CompareExchange returns the newer
        /// value and the loop retries with it.
        /// </summary>
        internal event Action CloseTheForm
        {
            add
            {
                var handler = closeTheFormHandler;
                Action initHandler;
                do
                {
                    initHandler = handler;
                    // Delegate.Combine with a null initHandler returns value itself, so the first
                    // subscriber needs no special case.
                    Action newHandler = (Action)Delegate.Combine(initHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref closeTheFormHandler, newHandler, initHandler);
                } while ((object)handler != (object)initHandler);
            }
            remove
            {
                var handler = closeTheFormHandler;
                Action initHandler;
                do
                {
                    initHandler = handler;
                    // Delegate.Remove returns null once the last handler is removed, which is why
                    // FadeTimer_Elapsed checks for null before calling.
                    Action newHandler = (Action)Delegate.Remove(initHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref closeTheFormHandler, newHandler, initHandler);
                } while ((object)handler != (object)initHandler);
            }
        }

        private void InitializeOtherComponents(AdvancedPanels startingPanel)
        {
            windowClosePictureBox.Image = images.WINDOW_CLOSE_GREEN;

            deviceStreamingOmniImageButton.images = images;  //In the designer images doesn't exist

            // Overrides the designer's 830-pixel client width.
            this.Width = 1037;
            // Starts fully transparent; the timer started in Load raises opacity by fadeStep per
            // tick.
            Opacity = 0;

            switch (startingPanel)
            {
                case AdvancedPanels.Omni:
                    // Passes the button as sender so deviceOmniButton_Click can map it to a panel;
                    // the EventArgs is not read. Any other value hits default, leaving no panel
                    // and no button selected.
                    deviceOmniButton_Click(deviceOmniOmniButton, null);
                    break;
                case AdvancedPanels.Pod1:
                    deviceOmniButton_Click(devicePod1OmniButton, null);
                    break;
                case AdvancedPanels.Pod2:
                    deviceOmniButton_Click(devicePod2OmniButton, null);
                    break;
                case AdvancedPanels.Streaming:
                    deviceOmniButton_Click(deviceStreamingOmniImageButton, null);
                    break;
                default:
                    break;
            }

            // Background surfaces that accept a mouse drag to move the borderless window.
            Draggables = new List<Control> {
                    devicesOmniGroupBox,   //Devices
                    informationOmniGroupBox,   //Information
                    mainOmniTableLayoutPanel,  //Most of the information TableLayoutPanel
                    titleOmniLabel,            //Title
                    topBarOmniTableLayoutPanel  //Top Bar TableLayoutPanel
                };
            // Mouse down goes through MouseDownEvent so the owner also gets CustomForms.Advanced;
            // up and move handlers are attached as given.
            CustomForm.SetMouseEventHandlers(Draggables, MouseDownEvent, Movement_MouseUp, Movement_MouseMove);
        }

        #region OmniAPI Initializations

        /// <summary>
        /// Subscribes, then calls both handlers with no argument so the button images show current
        /// state before the first event arrives. Called from Load; the close path removes these
        /// same two handlers.
        /// </summary>
        private void InitializeOmniAPIStuff()
        {
            omniAPI.OmniInfoEvents += SetOmniData;
            omniAPI.PodInfoEvents += SetPodData;

            SetOmniData();
            SetPodData();
        }
        #endregion

        void InitializeLocalization()
        {
            TitleText = localization.GetString("Advanced.Title");
            SelectDeviceText = localization.GetString("Advanced.SelectDevice");
            InformationText = localization.GetString("Advanced.Information");
            DeviceOmniText = localization.GetString("Advanced.DeviceOmni");
            DevicePod1Text = localization.GetString("Advanced.DevicePod1");
            DevicePod2Text = localization.GetString("Advanced.DevicePod2");
            DeviceStreamingText = localization.GetString("Advanced.DeviceStreaming");
        }
        /// <summary>
        /// Sets the Text of all controls in the UserControl.
        /// 
        /// Doesn't need Invokes because it is only called once in the constructor.
        /// </summary>
        void SetText()
        {
            titleOmniLabel.Text = TitleText;
            devicesOmniGroupBox.Text = SelectDeviceText;
            informationOmniGroupBox.Text = InformationText;
            deviceOmniOmniButton.Text = DeviceOmniText;
            devicePod1OmniButton.Text = DevicePod1Text;
            devicePod2OmniButton.Text = DevicePod2Text;
            deviceStreamingOmniImageButton.Text = DeviceStreamingText;
        }

        /// <summary>
        /// Sets the Font of all controls with non-default fonts.
        /// 
        /// Doesn't need Invokes because it is only called once in the constructor.
        /// </summary>
        void SetFonts()
        {
            titleOmniLabel.Font = FormManager.OmniFont_Title(clens,customFonts);
            devicesOmniGroupBox.Font = FormManager.OmniFont_TextMajor(clens, customFonts);
            informationOmniGroupBox.Font = FormManager.OmniFont_TextMajor(clens, customFonts);

            deviceOmniOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            devicePod1OmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            devicePod2OmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            deviceStreamingOmniImageButton.Font = FormManager.OmniFont_Button(clens, customFonts);
        }
        #endregion

        #region Mouse Events
        private void MouseDownEvent(object sender, MouseEventArgs e)
        {
            // The owner may have passed null, in which case a mouse down does nothing here.
            if (MouseDownEventInMain != null)
                MouseDownEventInMain(sender, e, CustomForms.Advanced);
        }
        #endregion

        #region Fade Functions
        /// <summary>
        /// Starts a timer to perform the forms Fade in effect.
        /// 
        /// Doesn't need Invokes because it uses the Timer Event.
        /// </summary>
        private void StartFadeTimer()
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why
            // FadeTimer_Elapsed marshals itself onto the UI thread; a new timer is created for
            // each fade.
            FadeTimer = new System.Timers.Timer(fadeTimerInterval);
            FadeTimer.Elapsed += FadeTimer_Elapsed;
            FadeTimer.Start();
        }

        #endregion

        /// <summary>
        /// Controls how to Fade this form when a fade/show timer event is received.
        /// 
        /// Sets up to call myself with an Invoke to make it a Thread Safe call.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FadeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Any exception thrown during a tick is caught and discarded, so that tick simply has
            // no effect.
            try
            {
                // Invoke blocks the timer thread until the UI thread runs the re-entered call,
                // which then takes the else branch.
                if (this.InvokeRequired)
                    this.Invoke(new Action<object, ElapsedEventArgs>(FadeTimer_Elapsed), new object[] { sender, e });
                else
                {
                    lock (FadeTimerLock)
                    {
                        if (opening)
                        {
                            // Fade-in from 0 at 0.05 per 20 ms tick reaches about 0.95 after
                            // roughly 19 ticks, around 380 ms, and then snaps to 1.
                            if (Opacity >= 0.95)
                            {
                                Opacity = 1;

                                // Stop does not cancel a tick already raised, so a later tick can
                                // arrive after this one cleared the field; the null check covers
                                // that.
                                if (FadeTimer != null)
                                    FadeTimer.Stop();
                                FadeTimer = null;
                            }
                            else
                                Opacity += fadeStep;
                        }
                        else
                        {
                            // Fade-out: once opacity is at or below one step the panel is
                            // destroyed, the timer stopped and subscribers called, leaving opacity
                            // at that last small value. From 1.0 this takes about 20 ticks.
                            if (Opacity <= fadeStep)
                            {
                                if (informationPanel != null)
                                    informationPanel.Destructor();

                                if (FadeTimer != null)
                                    FadeTimer.Stop();
                                FadeTimer = null;

                                // Subscribers run on the UI thread while FadeTimerLock is held.
                                if (closeTheFormHandler != null)
                                    closeTheFormHandler();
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

        #region Window Buttons
        /// <summary>
        /// Shared close path for the close picture box, the Escape key and FadeForm. opening is
        /// cleared before marshalling, so a fade-in tick that runs meanwhile already steps
        /// downward.
        /// </summary>
        private void windowClosePictureBox_Click(object sender, EventArgs e)
        {
            opening = false;

            if (this.InvokeRequired)
                this.Invoke(new Action<object, EventArgs>(windowClosePictureBox_Click), new object[] { sender, e });
            else
            {
                //Stop getting Events
                omniAPI.OmniInfoEvents -= SetOmniData;
                // No more SetOmniData or SetPodData calls reach the closing form after this.
                omniAPI.PodInfoEvents -= SetPodData;

                // Only the mouse-down handlers are detached from Draggables; up and move stay
                // attached.
                CustomForm.RemoveMouseDownEventHandler(Draggables, MouseDownEvent);

                //Since we are closing, disable controls.
                EnableForm(false);

                // The panel is only disabled here; its Destructor runs when the fade-out
                // completes.
                if (informationPanel != null)
                {
                    informationPanel.RemoveMouseDownEventHandler();
                    informationPanel.EnableControl(false);
                }

                lock (FadeTimerLock)
                {
                    // If the fade-in timer is still running it is reused, fading out from the
                    // current opacity; repeated close calls therefore start at most one timer.
                    if (FadeTimer == null)
                        StartFadeTimer();
                }
            }
        }

        #endregion

        #region Help Forms Interface
        /// <summary>
        /// Starts the same fade-out close sequence as clicking the close button.
        /// </summary>
        internal void FadeForm()
        {
            windowClosePictureBox_Click(null, null);
        }
        #endregion

        #region Update UI

        /// <summary>
        /// A null argument means fetch the current data; if that is also null, the button shows the
        /// disconnected, unsecure, no-update image. On an exception the button keeps its previous
        /// image.
        /// </summary>
        private void SetOmniData(CompleteOmniData data = null)
        {
            try
            {
                if (data == null)
                    data = omniAPI.GetOmniData();

                if (data != null)
                {
                    // Only three statuses from the full data choose the image: connection,
                    // SAPStatus and update status.
                    OmniInfoLimited Omni = new OmniInfoLimited(data);
                    UpdateImage(deviceOmniOmniButton, images.GetOmniImage(Omni.ConnectionStatus, Omni.SAPStatus, Omni.UpdateStatus));
                }
                else
                    UpdateImage(deviceOmniOmniButton, images.GetOmniImage(OmniConnectionStatus.Disconnected, SecureAuthenticationProtocolStatus.Unsecure, DeviceUpdateStatus.NoUpdateAvailable));
            }
            catch
            {

            }
        }
        /// <summary>
        /// Pods.Left drives the Pod 1 button and Pods.Right the Pod 2 button; a missing side shows
        /// the disconnected, no-update image. A null argument means fetch all pod data from the
        /// API.
        /// </summary>
        internal void SetPodData(List<CompletePodData> pods = null)
        {
            try
            {
                if (pods == null)
                    pods = omniAPI.GetAllPodData();

                PodsInfoLimited Pods = new PodsInfoLimited(pods);

                if (Pods.Left != null)
                    UpdateImage(devicePod1OmniButton, images.GetPodImage(Pods.Left.Status, Pods.Left.UpdateStatus));
                else
                    UpdateImage(devicePod1OmniButton, images.GetPodImage(PodStatus.Disconnected, DeviceUpdateStatus.NoUpdateAvailable));

                if (Pods.Right != null)
                    UpdateImage(devicePod2OmniButton, images.GetPodImage(Pods.Right.Status, Pods.Right.UpdateStatus));
                else
                    UpdateImage(devicePod2OmniButton, images.GetPodImage(PodStatus.Disconnected, DeviceUpdateStatus.NoUpdateAvailable));
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Places this window so its bottom edge meets the main form's top and its left edge sits
        /// ABOUT_WINDOW_WIDTH (303) pixels left of the main form's left. Example: left 600, top
        /// 700, height 512 gives Location (297, 188).
        /// </summary>
        internal void MoveForm(int MainFormLeft, int MainFormTop, int MainFormRight, int MainFormBottom)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MoveForms(MoveForm), new object[] { MainFormLeft, MainFormTop, MainFormRight, MainFormBottom });
            }
            else
            {
                this.Location = new Point(MainFormLeft - ABOUT_WINDOW_WIDTH, MainFormTop - this.Height);
            }
        }

        /// <summary>
        /// If a different panel is shown, its Destructor runs and the group box is emptied; if the
        /// requested panel is already shown, the method returns before touching buttons or focus.
        /// Otherwise a new control is created, its button focused and marked selected, and the
        /// control docked and added.
        /// </summary>
        internal void SetPanel(AdvancedPanels panel)
        {
            switch (panel)
            {
                case AdvancedPanels.Omni:
                    {
                        // With no panel yet, neither branch applies and a new control is simply
                        // created.
                        if (informationPanel != null && !(informationPanel is MediumOmniDataControl))
                        {
                            informationPanel.Destructor();
                            informationPanel = null;
                            informationOmniGroupBox.Controls.Clear();
                        }
                        else if (informationPanel is MediumOmniDataControl)
                            return;

                        // The panel gets this form's MouseDownEvent and the move handlers so
                        // dragging inside it moves the window, plus previewKeyDown_escOnly so
                        // Escape inside it closes the window.
                        informationPanel = new MediumOmniDataControl(customFonts, omniAPI, images, clens, localization, new Action<object, MouseEventArgs>(MouseDownEvent), Movement_MouseUp, Movement_MouseMove, previewKeyDown_escOnly);

                        deviceOmniOmniButton.Focus();

                        break;
                    }
                case AdvancedPanels.Pod1:
                    {
                        // The Pod1 and Pod2 cases return early when the requested pod is already
                        // shown, which keeps the current control and its state.
                        if (informationPanel != null && (!(informationPanel is MediumPodDataControl) || (informationPanel as MediumPodDataControl).PodNumber != 1))
                        {
                            informationPanel.Destructor();
                            informationPanel = null;
                            informationOmniGroupBox.Controls.Clear();
                        }
                        else if (informationPanel is MediumPodDataControl && (informationPanel as MediumPodDataControl).PodNumber == 1)
                            return;

                        // The pod number, 1 or 2, tells the control which pod to show and is what
                        // the early-return check compares against.
                        informationPanel = new MediumPodDataControl(customFonts, omniAPI, images, clens, localization, 1, new Action<object, MouseEventArgs>(MouseDownEvent), Movement_MouseUp, Movement_MouseMove, previewKeyDown_escOnly);

                        devicePod1OmniButton.Focus();

                        break;
                    }
                case AdvancedPanels.Pod2:
                    {
                        if (informationPanel != null && (!(informationPanel is MediumPodDataControl) || (informationPanel as MediumPodDataControl).PodNumber != 2))
                        {
                            informationPanel.Destructor();
                            informationPanel = null;
                            informationOmniGroupBox.Controls.Clear();
                        }
                        else if (informationPanel is MediumPodDataControl && (informationPanel as MediumPodDataControl).PodNumber == 2)
                            return;

                        informationPanel = new MediumPodDataControl(customFonts, omniAPI, images, clens, localization, 2, new Action<object, MouseEventArgs>(MouseDownEvent), Movement_MouseUp, Movement_MouseMove, previewKeyDown_escOnly);

                        devicePod2OmniButton.Focus();

                        break;
                    }
                case AdvancedPanels.Streaming:
                    {
                        if (informationPanel != null && !(informationPanel is MediumStreamingDataControl))
                        {
                            informationPanel.Destructor();
                            informationPanel = null;
                            informationOmniGroupBox.Controls.Clear();
                        }
                        else if (informationPanel is MediumStreamingDataControl)
                            return;

                        informationPanel = new MediumStreamingDataControl(customFonts, omniAPI, images, clens, localization, new Action<object, MouseEventArgs>(MouseDownEvent), Movement_MouseUp, Movement_MouseMove);

                        deviceStreamingOmniImageButton.Focus();

                        break;
                    }
            }

            SetButtonSelected(panel);

            // Docked before being added so it fills the group box as soon as it is placed.
            informationPanel.SetDock(DockStyle.Fill);

            informationOmniGroupBox.Controls.Add(informationPanel.GetControl());
        }

        /// <summary>
        /// Exactly one button is marked selected, the one matching panel; MediumAdvancedForm_Shown
        /// reads this to choose focus.
        /// </summary>
        private void SetButtonSelected(AdvancedPanels panel)
        {
            deviceOmniOmniButton.SetSelected(panel == AdvancedPanels.Omni);
            devicePod1OmniButton.SetSelected(panel == AdvancedPanels.Pod1);
            devicePod2OmniButton.SetSelected(panel == AdvancedPanels.Pod2);
            deviceStreamingOmniImageButton.SetSelected(panel == AdvancedPanels.Streaming);
        }

        /// <summary>
        /// Shared Click handler of all four device buttons; the sender's identity picks the panel.
        /// A sender that is not one of these buttons, or is null, does nothing.
        /// </summary>
        private void deviceOmniButton_Click(object sender, EventArgs e)
        {
            OmniButton button = sender as OmniButton;

            if (button == deviceOmniOmniButton)
                SetPanel(AdvancedPanels.Omni);
            else if (button == devicePod1OmniButton)
                SetPanel(AdvancedPanels.Pod1);
            else if (button == devicePod2OmniButton)
                SetPanel(AdvancedPanels.Pod2);
            else if (button == deviceStreamingOmniImageButton)
                SetPanel(AdvancedPanels.Streaming);
        }

        /// <summary>
        /// Tears down whatever panel is current when the form closes.
        /// </summary>
        private void MediumAdvancedForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (informationPanel != null)
                informationPanel.Destructor();
        }

        /// <summary>
        /// The Focus calls SetPanel makes during the constructor happen before the window is
        /// visible, so focus is applied again here to the selected button.
        /// </summary>
        private void MediumAdvancedForm_Shown(object sender, EventArgs e)
        {
            if (deviceOmniOmniButton.GetSelected())
                deviceOmniOmniButton.Focus();
            else if (devicePod1OmniButton.GetSelected())
                devicePod1OmniButton.Focus();
            else if (devicePod2OmniButton.GetSelected())
                devicePod2OmniButton.Focus();
            else if (deviceStreamingOmniImageButton.GetSelected())
                deviceStreamingOmniImageButton.Focus();
        }

        /// <summary>
        /// Attached to each device button and handed to the Omni and pod panels, so Escape in any
        /// of them runs the close path.
        /// </summary>
        private void previewKeyDown_escOnly(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                windowClosePictureBox_Click(null, null);
        }

        /// <summary>
        /// Marshals to the UI thread when needed, then enables or disables the four device buttons
        /// only.
        /// </summary>
        internal override void EnableForm(bool en)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<bool>(EnableForm), new object[] { en });
            else
            {
                deviceOmniOmniButton.Enabled = en;
                devicePod1OmniButton.Enabled = en;
                devicePod2OmniButton.Enabled = en;
                deviceStreamingOmniImageButton.Enabled = en;
            }
        }

        /// <summary>
        /// Runs after construction once the window is loading, so API events and the fade-in begin
        /// only when the form is about to appear.
        /// </summary>
        private void MediumAdvancedForm_Load(object sender, EventArgs e)
        {
            InitializeOmniAPIStuff();
            StartFadeTimer();
        }
    }
}
