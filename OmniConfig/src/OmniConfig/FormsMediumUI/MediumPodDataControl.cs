/*
 * Shows one pod's status, battery, link and details on the Advanced window and lets the user
 * rename it. The constructor builds the controls and applies fonts, localized text and drag
 * handlers. Load then subscribes to the API's pod events and does a first refresh. Every refresh
 * goes through SetPodData, which picks this panel's pod, records its MAC in currentMAC and fills
 * the pictures, labels and rename button. currentMAC is the state the members share: pod updates
 * are filtered against it, the rename click captures it, and EnableControl keeps the button off
 * while it is empty.
 */
using OmniEngine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OmniConfig.FormsMediumUI
{
    /// <summary>
    /// The Advanced window's panel for one pod: pod 1 is the left pod and pod 2 the right pod, as
    /// on the main window. It follows the pod events, shows the pod's status, battery and link,
    /// its data, and lets the user rename it.
    /// </summary>
    class MediumPodDataControl : CustomPanel, IOmniUserControl
    {
        /// <summary>
        /// The placeholder the pod data itself uses for an unknown field; SetPodData swaps it for
        /// the localized UnknownText before display.
        /// </summary>
        private const string UNKNOWNTEXT_INDATA = "Unknown";

        #region nonUI fields
        /// <summary>
        /// The string fields below hold default texts, and InitializeLocalization replaces each of
        /// them in the constructor before SetText puts them on the labels.
        /// </summary>
        LocalizationManager localization;
        string NameText = "Name:";
        string OmniSelectionText = "Omni Radio Channel:";
        string FirmwareText = "Firmware:";
        string SerialNumberText = "Serial Number:";
        string MACAddressText = "MAC Address:";
        string BatteryText = "Battery:";
        string ChangeNameButtonText = "Change Name";
        string StatusText_Disconnected = "The pod is disconnected.";
        string StatusText_Wired = "The pod is connected by USB.";
        string StatusText_Wireless = "The pod is connected wirelessly.";
        string StatusText_MultiplePods = "More than one pod is connected for this position.";
        string StatusText_Error = "There is a problem with the pod.\r\nDisconnect and reconnect the pod's USB cable.";
        string StatusText_UpdateAvailable = "\r\n\r\nUpdate available.";
        string StatusText_CriticalUpdateAvailable = "\r\n\r\nCritical update available.";
        /// <summary>
        /// UnknownText doubles as a marker: changeNameOmniButton_Click compares the name label
        /// against it to decide whether there is a current name to offer.
        /// </summary>
        string UnknownText = "----";

        /// <summary>
        /// Each key maps to one field; UnknownText is read first because the data labels fall back
        /// to it.
        /// </summary>
        private void InitializeLocalization()
        {
            UnknownText = localization.GetString("Advanced.Pod.Unknown");
            NameText = localization.GetString("Advanced.Pod.Name");
            OmniSelectionText = localization.GetString("Advanced.Pod.OmniSelection");
            FirmwareText = localization.GetString("Advanced.Pod.Firmware");
            SerialNumberText = localization.GetString("Advanced.Pod.SerialNumber");
            MACAddressText = localization.GetString("Advanced.Pod.MACAddress");
            BatteryText = localization.GetString("Advanced.Pod.Battery");
            ChangeNameButtonText = localization.GetString("Advanced.Pod.ChangeName");
            StatusText_Disconnected = localization.GetString("Advanced.Pod.Status.Disconnected");
            StatusText_Wired = localization.GetString("Advanced.Pod.Status.Wired");
            StatusText_Wireless = localization.GetString("Advanced.Pod.Status.Wireless");
            StatusText_MultiplePods = localization.GetString("Advanced.Pod.Status.MultiplePods");
            StatusText_Error = localization.GetString("Advanced.Pod.Status.Error");
            StatusText_UpdateAvailable = localization.GetString("Advanced.Pod.Status.UpdateAvailable");
            StatusText_CriticalUpdateAvailable = localization.GetString("Advanced.Pod.Status.CriticalUpdateAvailable");
        }

        private void SetText()
        {
            nameOmniLabel.Text = NameText;
            omniSelectionOmniLabel.Text = OmniSelectionText;
            firmwareOmniLabel.Text = FirmwareText;
            serialNumberOmniLabel.Text = SerialNumberText;
            macAddressOmniLabel.Text = MACAddressText;
            batteryOmniLabel.Text = BatteryText;
            changeNameOmniButton.Text = ChangeNameButtonText;
        }

        private void SetFonts()
        {
            // The caption and data labels and the status label all share the standard text font,
            // while the button gets the button font; clens and customFonts must already be
            // assigned.
            foreach (OmniLabel label in new OmniLabel[] { nameOmniLabel, omniSelectionOmniLabel, firmwareOmniLabel, serialNumberOmniLabel, macAddressOmniLabel, batteryOmniLabel,
                nameDataOmniLabel, omniSelectionDataOmniLabel, firmwareDataOmniLabel, serialNumberDataOmniLabel, macAddressDataOmniLabel, batteryDataOmniLabel, statusOmniLabel })
                label.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            changeNameOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
        }
        #endregion

        #region fields
        private List<Control> Draggables;
        private MouseEventHandler MouseDownEvent;
        private CustomFonts customFonts;
        private OmniAPI omniAPI;
        private PreLoadedImages images;
        private CommandLineEnables clens;
        private NameChangeForm podNameChangeForm = null;
        /// <summary>
        /// MAC address of the pod on display; empty while no single pod is in this position.
        /// </summary>
        private string currentMAC = string.Empty;

        private int podNumber;
        internal int PodNumber { get { return podNumber; } }

        private OmniTableLayoutPanel mainOmniTableLayoutPanel;
        private PictureBox statusPictureBox;
        private PictureBox batteryPictureBox;
        private PictureBox linkPictureBox;
        private OmniLabel statusOmniLabel;
        private OmniLabel nameOmniLabel;
        private OmniLabel omniSelectionOmniLabel;
        private OmniLabel firmwareOmniLabel;
        private OmniLabel serialNumberOmniLabel;
        private OmniLabel macAddressOmniLabel;
        private OmniLabel batteryOmniLabel;
        private OmniLabel nameDataOmniLabel;
        private OmniLabel omniSelectionDataOmniLabel;
        private OmniLabel firmwareDataOmniLabel;
        private OmniLabel serialNumberDataOmniLabel;
        private OmniLabel macAddressDataOmniLabel;
        private OmniLabel batteryDataOmniLabel;
        private OmniButton changeNameOmniButton;
        #endregion

        /// <summary>
        /// podNumber_in picks the position: 1 shows the left pod and any other value the right pod,
        /// as SetPodData tests only for 1.
        /// </summary>
        internal MediumPodDataControl(
            CustomFonts fonts,
            OmniAPI api,
            PreLoadedImages ims,
            CommandLineEnables clen,
            LocalizationManager localization_in,
            int podNumber_in,
            Action<object, MouseEventArgs> mouseDown,
            Action<object, MouseEventArgs> mouseUp,
            Action<object, MouseEventArgs> mouseMove,
            Action<object, PreviewKeyDownEventArgs> closeAction)
        {
            customFonts = fonts;
            omniAPI = api;
            images = ims;
            clens = clen;
            localization = localization_in;
            podNumber = podNumber_in;

            // Order matters: the controls must exist before fonts and text are set, and the
            // localized strings must be loaded before SetText copies them onto the labels.
            InitializeComponent();
            InitializeLocalization();
            SetFonts();
            SetText();

            // The wrapped handler is kept in a field so RemoveMouseDownEventHandler can detach the
            // same handler from the same Draggables list.
            MouseDownEvent = new MouseEventHandler(mouseDown);
            // Every part of the panel but the button drags the host form.
            Draggables = new List<Control>() { mainOmniTableLayoutPanel, statusPictureBox, batteryPictureBox, linkPictureBox, statusOmniLabel,
                nameOmniLabel, omniSelectionOmniLabel, firmwareOmniLabel, serialNumberOmniLabel, macAddressOmniLabel, batteryOmniLabel,
                nameDataOmniLabel, omniSelectionDataOmniLabel, firmwareDataOmniLabel, serialNumberDataOmniLabel, macAddressDataOmniLabel, batteryDataOmniLabel };
            CustomPanel.SetMouseEventHandlers(Draggables, MouseDownEvent, mouseUp, mouseMove);
            // Key presses while the rename button has focus are passed to the host's close action.
            changeNameOmniButton.PreviewKeyDown += closeAction.Invoke;
        }

        #region update form returned data
        /// <summary>
        /// Subscribes before the first read so no change is missed; runs on Load, when the panel
        /// has a handle to marshal to.
        /// </summary>
        private void MediumPodDataControl_Load(object sender, EventArgs e)
        {
            omniAPI.PodInfoEvents += HandlePodInfoEvents;
            omniAPI.PodUpdateEvents += HandlePodUpdateEvents;
            SetPodData();
        }

        /// <summary>
        /// The event's own list is passed on, so SetPodData does not read the pods from the API a
        /// second time.
        /// </summary>
        private void HandlePodInfoEvents(List<CompletePodData> pods)
        {
            SetPodData(pods);
        }

        /// <summary>
        /// Battery and signal updates of the pod on display refresh the whole panel.
        /// </summary>
        private void HandlePodUpdateEvents(string MACAddress, double percent, bool charging, int RSSI)
        {
            if (MACAddress == currentMAC)
                SetPodData();
        }

        /// <summary>
        /// With no list given the current pods are read from the API. The pod for this panel is
        /// picked the same way as on the main window; exceptions are swallowed so a bad refresh
        /// does not break the event source.
        /// </summary>
        private void SetPodData(List<CompletePodData> pods = null)
        {
            try
            {
                if (pods == null)
                    pods = omniAPI.GetAllPodData();

                // pod is null when no pod is placed in this position; a pod with an empty MAC
                // yields no data either, and a MAC not found in the list makes Find return null.
                PodsInfoLimited info = new PodsInfoLimited(pods);
                PodInfoLimited pod = podNumber == 1 ? info.Left : info.Right;
                CompletePodData data = (pod == null || pod.MAC == string.Empty) ? null : pods.Find(p => p.MACAddress == pod.MAC);
                // currentMAC is set before any control is touched, so it is current even if a
                // later step throws.
                currentMAC = data == null ? string.Empty : data.MACAddress;

                // With no pod, the status picture shows the disconnected image with no update
                // badge, and the battery and link pictures are cleared.
                if (pod == null)
                {
                    UpdateImage(statusPictureBox, images.GetPodImage(PodStatus.Disconnected, DeviceUpdateStatus.NoUpdateAvailable));
                    UpdateImage(batteryPictureBox, null);
                    UpdateImage(linkPictureBox, null);
                    UpdateLabel(statusOmniLabel, StatusText_Disconnected);
                }
                else
                {
                    UpdateImage(statusPictureBox, images.GetPodImage(pod.Status, pod.UpdateStatus));
                    UpdateImage(batteryPictureBox, images.GetBatteryImage(pod.BatteryKnown, pod.BatteryCharging, pod.BatteryPercent));
                    UpdateImage(linkPictureBox, images.GetRSSIImage(pod.USBConnection, pod.RSSI));
                    // The update note is appended after the status, for example the wireless text
                    // followed by the critical update text.
                    UpdateLabel(statusOmniLabel, GetStatusText(pod.Status) + GetStatusText_Addon(pod.UpdateStatus));
                }

                // data is only non-null when pod is non-null, so pod can be read inside this
                // branch.
                if (data != null)
                {
                    UpdateLabel(nameDataOmniLabel, data.DisplayName == UNKNOWNTEXT_INDATA ? UnknownText : data.DisplayName);
                    UpdateLabel(omniSelectionDataOmniLabel, data.OmniSelection == UNKNOWNTEXT_INDATA ? UnknownText : data.OmniSelection);
                    UpdateLabel(firmwareDataOmniLabel, data.FirmwareVersion == UNKNOWNTEXT_INDATA ? UnknownText : data.FirmwareVersion);
                    UpdateLabel(serialNumberDataOmniLabel, data.SerialNumber == UNKNOWNTEXT_INDATA ? UnknownText : data.SerialNumber);
                    UpdateLabel(macAddressDataOmniLabel, data.MACAddress == UNKNOWNTEXT_INDATA ? UnknownText : data.MACAddress);
                    // The battery level is a fraction; for example 0.8 shows as "80%".
                    UpdateLabel(batteryDataOmniLabel, pod.BatteryKnown ? string.Format("{0}%", (int)Math.Round(pod.BatteryPercent * 100)) : UnknownText);
                }
                else
                {
                    // Every data label falls back to UnknownText so nothing from a previous pod
                    // stays on screen.
                    foreach (OmniLabel label in new OmniLabel[] { nameDataOmniLabel, omniSelectionDataOmniLabel, firmwareDataOmniLabel, serialNumberDataOmniLabel, macAddressDataOmniLabel, batteryDataOmniLabel })
                        UpdateLabel(label, UnknownText);

                    // The rename dialog is closed when its pod goes away.
                    if (podNameChangeForm != null)
                        podNameChangeForm.CloseForm();
                }
                // The rename button follows whether full data was found for this position.
                EnableControl(changeNameOmniButton, data != null);
            }
            catch { }
        }

        /// <summary>
        /// Both multiple-pod states share one text, and any status not listed, disconnected
        /// included, falls to the disconnected text.
        /// </summary>
        string GetStatusText(PodStatus status)
        {
            switch (status)
            {
                case PodStatus.Wired_SinglePod:
                    return StatusText_Wired;
                case PodStatus.Wireless_SinglePod:
                    return StatusText_Wireless;
                case PodStatus.Wired_MultiplePods:
                case PodStatus.Wireless_MultiplePods:
                    return StatusText_MultiplePods;
                case PodStatus.Error:
                    return StatusText_Error;
                default:
                    return StatusText_Disconnected;
            }
        }

        /// <summary>
        /// Only the two update states add text; every other state adds an empty string, so the
        /// status text stands alone.
        /// </summary>
        string GetStatusText_Addon(DeviceUpdateStatus update)
        {
            switch (update)
            {
                case DeviceUpdateStatus.UpdateAvailable:
                    return StatusText_UpdateAvailable;
                case DeviceUpdateStatus.CriticalUpdateAvailable:
                    return StatusText_CriticalUpdateAvailable;
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region functions to execute events
        /// <summary>
        /// The form is kept in podNameChangeForm while it is open so SetPodData can close it if the
        /// pod disappears.
        /// </summary>
        private void changeNameOmniButton_Click(object sender, EventArgs e)
        {
            // The MAC is captured before the modal dialog opens, so the new name goes to the pod
            // that was shown when the user clicked, even if a refresh changes currentMAC
            // meanwhile.
            string mac = currentMAC;
            // When the label shows the unknown text, the dialog starts with an empty name instead
            // of that text.
            string currName = nameDataOmniLabel.Text == UnknownText ? string.Empty : nameDataOmniLabel.Text;
            podNameChangeForm = new NameChangeForm(customFonts, NameChangeFormType.Pod, clens, localization, null, currName);
            podNameChangeForm.StartPosition = FormStartPosition.CenterParent;
            podNameChangeForm.ShowDialog(this);
            // An empty ReturnData means no change.
            if (podNameChangeForm.ReturnData != string.Empty && mac != string.Empty)
            {
                omniAPI.SetPodName(mac, podNameChangeForm.ReturnData);
                // The label is set at once instead of waiting for the next pod info event.
                UpdateLabel(nameDataOmniLabel, podNameChangeForm.ReturnData);
            }
            // Cleared so a later SetPodData does not try to close a dialog that is already
            // finished.
            podNameChangeForm = null;
        }
        #endregion

        #region IOmniUserControl
        /// <summary>
        /// Calls from another thread are re-sent to the panel's UI thread through Invoke.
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
            omniAPI.PodInfoEvents -= HandlePodInfoEvents;
            omniAPI.PodUpdateEvents -= HandlePodUpdateEvents;
        }

        public Control GetControl()
        {
            return this;
        }

        /// <summary>
        /// The host can only enable the button while a pod is shown; with an empty currentMAC it
        /// stays disabled whatever en is.
        /// </summary>
        public void EnableControl(bool en)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<bool>(EnableControl), new object[] { en });
            else
                changeNameOmniButton.Enabled = en && currentMAC != string.Empty;
        }

        public void RemoveMouseDownEventHandler()
        {
            CustomPanel.RemoveMouseDownEventHandler(Draggables, MouseDownEvent);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The six columns are a 20 px margin, two 50% picture columns, a 180 px caption column, a
        /// 300 px value column and a 20 px margin. At the designer size of 1000 by 400, each
        /// picture column gets (1000 - 20 - 180 - 300 - 20) / 2 = 240 px. The nine rows are a 10 px
        /// top row, six 30 px rows for the caption and value pairs, a filling status row of 400 -
        /// 10 - 180 - 50 = 160 px, and a 50 px button row. The status picture spans rows 1 to 4,
        /// and the link and battery pictures sit side by side in rows 5 and 6.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.statusPictureBox = new PictureBox();
            this.batteryPictureBox = new PictureBox();
            this.linkPictureBox = new PictureBox();
            this.statusOmniLabel = new OmniLabel();
            this.nameOmniLabel = new OmniLabel();
            this.omniSelectionOmniLabel = new OmniLabel();
            this.firmwareOmniLabel = new OmniLabel();
            this.serialNumberOmniLabel = new OmniLabel();
            this.macAddressOmniLabel = new OmniLabel();
            this.batteryOmniLabel = new OmniLabel();
            this.nameDataOmniLabel = new OmniLabel();
            this.omniSelectionDataOmniLabel = new OmniLabel();
            this.firmwareDataOmniLabel = new OmniLabel();
            this.serialNumberDataOmniLabel = new OmniLabel();
            this.macAddressDataOmniLabel = new OmniLabel();
            this.batteryDataOmniLabel = new OmniLabel();
            this.changeNameOmniButton = new OmniButton();
            this.mainOmniTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainOmniTableLayoutPanel: status on the left, data on the right
            // 
            this.mainOmniTableLayoutPanel.ColumnCount = 6;
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.RowCount = 9;
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            for (int i = 0; i < 6; i++)
                this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.mainOmniTableLayoutPanel.Controls.Add(this.statusPictureBox, 1, 1);
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.statusPictureBox, 2);
            this.mainOmniTableLayoutPanel.SetRowSpan(this.statusPictureBox, 4);
            this.mainOmniTableLayoutPanel.Controls.Add(this.linkPictureBox, 1, 5);
            this.mainOmniTableLayoutPanel.SetRowSpan(this.linkPictureBox, 2);
            this.mainOmniTableLayoutPanel.Controls.Add(this.batteryPictureBox, 2, 5);
            this.mainOmniTableLayoutPanel.SetRowSpan(this.batteryPictureBox, 2);
            this.mainOmniTableLayoutPanel.Controls.Add(this.statusOmniLabel, 1, 7);
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.statusOmniLabel, 4);
            OmniLabel[] captions = { this.nameOmniLabel, this.omniSelectionOmniLabel, this.firmwareOmniLabel, this.serialNumberOmniLabel, this.macAddressOmniLabel, this.batteryOmniLabel };
            OmniLabel[] values = { this.nameDataOmniLabel, this.omniSelectionDataOmniLabel, this.firmwareDataOmniLabel, this.serialNumberDataOmniLabel, this.macAddressDataOmniLabel, this.batteryDataOmniLabel };
            for (int i = 0; i < captions.Length; i++)
            {
                this.mainOmniTableLayoutPanel.Controls.Add(captions[i], 3, i + 1);
                this.mainOmniTableLayoutPanel.Controls.Add(values[i], 4, i + 1);
            }
            this.mainOmniTableLayoutPanel.Controls.Add(this.changeNameOmniButton, 3, 8);
            // 
            // picture boxes
            // 
            foreach (PictureBox box in new PictureBox[] { this.statusPictureBox, this.batteryPictureBox, this.linkPictureBox })
            {
                box.Dock = DockStyle.Fill;
                box.SizeMode = PictureBoxSizeMode.CenterImage;
                box.Margin = new Padding(0);
            }
            // 
            // statusOmniLabel
            // 
            this.statusOmniLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // changeNameOmniButton
            // 
            this.changeNameOmniButton.Click += new EventHandler(this.changeNameOmniButton_Click);
            // 
            // MediumPodDataControl
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.mainOmniTableLayoutPanel);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Name = "MediumPodDataControl";
            this.Size = new Size(1000, 400);
            this.Load += new EventHandler(this.MediumPodDataControl_Load);
            this.mainOmniTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
