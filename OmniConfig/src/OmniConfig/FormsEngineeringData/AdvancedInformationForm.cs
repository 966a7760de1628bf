/*
 * Shows live details of one Omni device and its pods, kept current by events from an OmniAPI
 * instance. The constructor builds the controls, subscribes to three API events and loads a first
 * snapshot; the FormClosing handler removes those subscriptions. Omni data fills the upper-right
 * table. Pod lists build or refresh one clickable card per pod in the lower-left box, and the
 * selected card's data fills the lower-right table. Battery and signal updates go straight to the
 * matching card. The name and selector buttons send changes back through the same API.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OmniConfig.FormsEngineeringData
{
    public class AdvancedInformationForm : CustomForm
    {
        /// <summary>
        /// Source of data and events, and target of name and selector writes; it is used from the
        /// constructor onward, so it must not be null.
        /// </summary>
        private OmniEngine.OmniAPI omniAPI;
        /// <summary>
        /// Image set passed to every pod card; it also supplies the Omni logo for each connection
        /// state.
        /// </summary>
        private PreLoadedImages images;

        /// <summary>
        /// Every data label shows this text when its source value is the literal "Unknown", so
        /// changing it changes all those displays at once.
        /// </summary>
        private string unknownLabelText = "Unknown";
        /// <summary>
        /// Passed to each pod card through ApplyLanguage when the card is created.
        /// </summary>
        private string MACHeaderText = "MAC: ";

        /// <summary>
        /// These three texts are combined into the status strings built in HandleOmniInfoEvents and
        /// SetPodData.
        /// </summary>
        private string disconnectedLabelText = "Disconnected";
        private string connectedLabelText = "Connected";
        private string bluetoothLabelText = "Bluetooth";

        /// <summary>
        /// Text helpers are created in the constructor, before the first data is loaded.
        /// raftUnivProtocolText turns the protocol values into display strings, and locationText
        /// supplies the foot names.
        /// </summary>
        private GameMode gameModeText = null;
        private RaftUnivProtocolText raftUnivProtocolText = null;
        private PodLocationText locationText = null;

        /// <summary>
        /// Controls laid out by InitializeComponent. Data labels are rewritten by the handlers; the
        /// others keep fixed captions.
        /// </summary>
        TableLayoutPanel mainTableLayoutPanel;
        GroupBox podInfoGroupBox;
        TableLayoutPanel podInfoTableLayoutPanel;
        Label podSyncLifeDataLabel;
        Label podDataRateDataLabel;
        Label podDevChSelPolDataLabel;
        Label podMaxReXmitDataLabel;
        Label podTimeslotPerChannelDataLabel;
        Label podTimeslotPeriodDataLabel;
        Label podSyncLifeLabel;
        Label podDataRateLabel;
        Label podDevChSelPolLabel;
        Label podMaxReXmitLabel;
        Label podTimeslotPerChannelLabel;
        Label podTimeslotPeriodLabel;
        Label podSerialNumberDataLabel;
        Label podSerialNumberLabel;
        Label podLocationAssignmentDataLabel;
        Label podLocationAssignmentLabel;
        Label podOutputPowerDataLabel;
        Label podOutputPowerLabel;
        Label podOmniSelectionDataLabel;
        Label podNameDataLabel;
        Label podOmniSelectionLabel;
        Label podNameLabel;

        Label podRadioSiHWDataLabel;
        Label podRadioSiFWDataLabel;
        Label podRadioSiHWLabel;
        Label podRadioSiFWLabel;

        Label podMACAddressDataLabel;
        Label podMACAddressLabel;
        Label podBaseAddress1DataLabel;
        Label podBaseAddress0DataLabel;
        Label podBaseAddress1Label;
        Label podBaseAddress0Label;
        Label podStatusDataLabel;
        Label podStatusLabel;
        Label podFWDataLabel;
        Label podHWDataLabel;
        Label podFWLabel;
        Label podHWLabel;
        Button podChangeNameButton;

        GroupBox podListGroupBox;
        /// <summary>
        /// Cards in display order, one per pod in the last list that forced a rebuild; they are
        /// matched by MAC address in later updates.
        /// </summary>
        List<PodTitleControl> pods = new List<PodTitleControl>();
        /// <summary>
        /// Replaced by a new panel on every rebuild in SetPodList, so no reference to an old one
        /// stays valid.
        /// </summary>
        TableLayoutPanel podTitleCardPanel = new TableLayoutPanel();

        GroupBox omniInfoGroupBox;
        TableLayoutPanel omniInfoTableLayoutPanel;
        Label omniSyncLifeDataLabel;
        Label omniDataRateDataLabel;
        Label omniDevChSelPolDataLabel;
        Label omniMaxReXmitDataLabel;
        Label omniTimeslotPerChannelDataLabel;
        Label omniTimeslotPeriodDataLabel;
        Label omniSyncLifeLabel;
        Label omniDataRateLabel;
        Label omniDevChSelPolLabel;
        Label omniMaxReXmitLabel;
        Label omniTimeslotPerChannelLabel;
        Label omniTimeslotPeriodLabel;
        Label omniBuildDateDataLabel;
        Label omniBuildDateLabel;
        Label omniSerialNumberDataLabel;
        Label omniSerialNumberLabel;
        Label omniStatusDataLabel;
        Label omniStatusLabel;
        Label omniGameModeDataLabel;
        Label omniGameModeLabel;
        Label omniOmniSelectionDataLabel;
        Label omniNameDataLabel;
        Label omniOmniSelectionLabel;
        Label omniNameLabel;

        Label omniRadioSiHWDataLabel;
        Label omniRadioSiFWDataLabel;
        Label omniRadioFWDataLabel;
        Label omniRadioSiHWLabel;
        Label omniRadioSiFWLabel;
        Label omniRadioFWLabel;

        Label omniMACAddressDataLabel;
        Label omniMACAddressLabel;
        Label omniBaseAddress1DataLabel;
        Label omniBaseAddress0DataLabel;
        Label omniBaseAddress1Label;
        Label omniBaseAddress0Label;
        Button omniChangeNameButton;
        Label omniOutputPowerLabel;
        Label omniOutputPowerDataLabel;
        
        Label omniHWLabel;
        Label omniHWDataLabel;
        Label omniFWLabel;
        Label omniFWDataLabel;

        PictureBox omniLogoPictureBox;
        GroupBox omniSelectionGroupBox;
        TableLayoutPanel omniSelectionTableLayoutPanel;
        Button omniSelectionSetButton;
        NumericUpDown omniSelectionNumericUpDown;

        /// <summary>
        /// Serialises SetPodList so a rebuild and a refresh never interleave on pods and the card
        /// panel.
        /// </summary>
        object lockObject = new object();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters: controls must exist before handlers touch them, and the text helpers
        /// must exist before the first snapshot is shown.
        /// </summary>
        internal AdvancedInformationForm(OmniEngine.OmniAPI api, PreLoadedImages ims)
        {
            omniAPI = api;
            images = ims;

            InitializeComponent();

            // Each subscription here is removed in AdvancedInfoForm_FormClosing; add and remove
            // any new event in both places.
            omniAPI.OmniInfoEvents += HandleOmniInfoEvents;
            omniAPI.PodInfoEvents += HandlePodInfoEvents;
            omniAPI.PodUpdateEvents += HandlePodUpdateEvents;

            raftUnivProtocolText = new RaftUnivProtocolText();
            gameModeText = new GameMode();
            locationText = new PodLocationText();

            // Seeds the display with current data; this must stay after the helper assignments
            // above, because both paths dereference raftUnivProtocolText.
            HandleOmniInfoEvents(omniAPI.GetOmniData());
            HandlePodInfoEvents(omniAPI.GetAllPodData());
        }

        /// <summary>
        /// A null snapshot is treated as no device: every label goes to the unknown text, the logo
        /// shows disconnected and the editing controls are disabled.
        /// </summary>
        private void HandleOmniInfoEvents(OmniEngine.CompleteOmniData omniInfo)
        {
            if (omniInfo != null)
            {
                // Renaming and selector changes are allowed only while USB is connected.
                EnableControl(omniChangeNameButton, omniInfo.USBConnected);
                EnableControl(omniSelectionNumericUpDown, omniInfo.USBConnected);
                EnableControl(omniSelectionSetButton, omniInfo.USBConnected);
                // Closes a name dialog that is still open once USB drops, so no name is sent to a
                // device that has gone away.
                if (!omniInfo.USBConnected && omniNameChangeForm != null) omniNameChangeForm.CloseForm();

                // The logo shows connected only when USB is present and the serial port is open;
                // any other combination shows disconnected.
                UpdateImage(omniLogoPictureBox, images.GetOmniImage(omniInfo.USBConnected && omniInfo.SerialPortOpen ? OmniConnectionStatus.Connected : OmniConnectionStatus.Disconnected, OmniEngine.SecureAuthenticationProtocolStatus.Unsecure, OmniEngine.DeviceUpdateStatus.NoUpdateAvailable));
                string newStatus = string.Empty;
                // Example: with USB connected, the port open, BTState not BluetoothDisconnected
                // and ComPort "COM5", the status is "Connected (COM5); Bluetooth". Without
                // Bluetooth it is "Connected (COM5)", and without USB or the port it is
                // "Disconnected".
                if (omniInfo.USBConnected && omniInfo.SerialPortOpen) newStatus = omniInfo.BTState != OmniCommon.Messages.BluetoothState.BluetoothDisconnected ? string.Format("{0} ({1}); {2}", connectedLabelText, omniInfo.ComPort, bluetoothLabelText) : string.Format("{0} ({1})", connectedLabelText, omniInfo.ComPort); else newStatus = disconnectedLabelText;
                UpdateLabel(omniStatusDataLabel, newStatus);

                // The selector box gets the raw selection string, including "Unknown".
                UpdateNumericUpDown(omniSelectionNumericUpDown, string.Copy(omniInfo.OmniSelection));
                // Each value equal to the literal "Unknown" is shown as unknownLabelText; any
                // other value is shown as a copy of the string.
                UpdateLabel(omniNameDataLabel, omniInfo.DisplayName == "Unknown" ? unknownLabelText : string.Copy(omniInfo.DisplayName));
                UpdateLabel(omniSerialNumberDataLabel, omniInfo.SerialNumber == "Unknown" ? unknownLabelText : string.Copy(omniInfo.SerialNumber));
                UpdateLabel(omniMACAddressDataLabel, omniInfo.MACAddress == "Unknown" ? unknownLabelText : string.Copy(omniInfo.MACAddress));
                UpdateLabel(omniBaseAddress0DataLabel, omniInfo.BaseAddress0 == "Unknown" ? unknownLabelText : string.Copy(omniInfo.BaseAddress0));
                UpdateLabel(omniBaseAddress1DataLabel, omniInfo.BaseAddress1 == "Unknown" ? unknownLabelText : string.Copy(omniInfo.BaseAddress1));
                UpdateLabel(omniHWDataLabel, omniInfo.HardwareVersion == "Unknown" ? unknownLabelText : string.Copy(omniInfo.HardwareVersion));
                UpdateLabel(omniFWDataLabel, omniInfo.FirmwareVersion == "Unknown" ? unknownLabelText : string.Copy(omniInfo.FirmwareVersion));
                UpdateLabel(omniBuildDateDataLabel, omniInfo.BuildDate == "Unknown" ? unknownLabelText : string.Copy(omniInfo.BuildDate));
                UpdateLabel(omniRadioFWDataLabel, omniInfo.RadioFirmware == "Unknown" ? unknownLabelText : string.Copy(omniInfo.RadioFirmware));
                UpdateLabel(omniOmniSelectionDataLabel, omniInfo.OmniSelection == "Unknown" ? unknownLabelText : string.Copy(omniInfo.OmniSelection));
                // Without USB the game mode becomes "Unknown" and then the unknown text. This
                // local string, not the field of the same name, feeds the label.
                string gameModeText = omniInfo.USBConnected ? omniInfo.GamePadMode.ToString() : "Unknown";
                UpdateLabel(omniGameModeDataLabel, gameModeText == "Unknown" ? unknownLabelText : gameModeText);

                UpdateLabel(omniTimeslotPeriodDataLabel, omniInfo.TimeSlotPeriod == "Unknown" ? unknownLabelText : string.Copy(omniInfo.TimeSlotPeriod));
                UpdateLabel(omniTimeslotPerChannelDataLabel, omniInfo.TimeSlotPerChannel == "Unknown" ? unknownLabelText : string.Copy(omniInfo.TimeSlotPerChannel));
                UpdateLabel(omniMaxReXmitDataLabel, omniInfo.MaxReTransmit == "Unknown" ? unknownLabelText : string.Copy(omniInfo.MaxReTransmit));

                // Protocol values are converted to text first; only that converted text is
                // compared with "Unknown".
                string newDevChSelPol = raftUnivProtocolText.GetDevChSelPolText(omniInfo.DeviceChannelSelectionPolicy);
                UpdateLabel(omniDevChSelPolDataLabel, newDevChSelPol == "Unknown" ? unknownLabelText : newDevChSelPol);
                string newPower = raftUnivProtocolText.GetPowerText(omniInfo.OutputPower);
                UpdateLabel(omniOutputPowerDataLabel, newPower == "Unknown" ? unknownLabelText : newPower);
                string newData = raftUnivProtocolText.GetDataRateText(omniInfo.DataRate);
                UpdateLabel(omniDataRateDataLabel, newData == "Unknown" ? unknownLabelText : newData);

                UpdateLabel(omniSyncLifeDataLabel, omniInfo.SyncLife == "Unknown" ? unknownLabelText : string.Copy(omniInfo.SyncLife));

                UpdateLabel(omniRadioSiFWDataLabel, omniInfo.RadioSiliconFirmware == "Unknown" ? unknownLabelText : string.Copy(omniInfo.RadioSiliconFirmware));
                UpdateLabel(omniRadioSiHWDataLabel, omniInfo.RadioSiliconHardware == "Unknown" ? unknownLabelText : string.Copy(omniInfo.RadioSiliconHardware));
            }
            else
            {
                // The disabled state and the blank labels mirror the connected branch field for
                // field, so a field added there needs a reset here.
                EnableControl(omniChangeNameButton, false);
                EnableControl(omniSelectionNumericUpDown, false);
                EnableControl(omniSelectionSetButton, false);
                if (omniNameChangeForm != null) omniNameChangeForm.CloseForm();

                UpdateLabel(omniStatusDataLabel, disconnectedLabelText);
                UpdateLabel(omniNameDataLabel, unknownLabelText);
                UpdateLabel(omniSerialNumberDataLabel, unknownLabelText);
                UpdateLabel(omniMACAddressDataLabel, unknownLabelText);
                UpdateLabel(omniBaseAddress0DataLabel, unknownLabelText);
                UpdateLabel(omniBaseAddress1DataLabel, unknownLabelText);
                UpdateLabel(omniHWDataLabel, unknownLabelText);
                UpdateLabel(omniFWDataLabel, unknownLabelText);
                UpdateLabel(omniBuildDateDataLabel, unknownLabelText);
                UpdateLabel(omniRadioFWDataLabel, unknownLabelText);
                UpdateLabel(omniOmniSelectionDataLabel, unknownLabelText);
                UpdateLabel(omniGameModeDataLabel, unknownLabelText);

                UpdateLabel(omniTimeslotPeriodDataLabel, unknownLabelText);
                UpdateLabel(omniTimeslotPerChannelDataLabel, unknownLabelText);
                UpdateLabel(omniMaxReXmitDataLabel, unknownLabelText);
                UpdateLabel(omniDevChSelPolDataLabel, unknownLabelText);
                UpdateLabel(omniOutputPowerDataLabel, unknownLabelText);
                UpdateLabel(omniDataRateDataLabel, unknownLabelText);
                UpdateLabel(omniSyncLifeDataLabel, unknownLabelText);

                UpdateLabel(omniRadioSiFWDataLabel, unknownLabelText);
                UpdateLabel(omniRadioSiHWDataLabel, unknownLabelText);
                
                UpdateImage(omniLogoPictureBox, images.GetOmniImage(OmniConnectionStatus.Disconnected, OmniEngine.SecureAuthenticationProtocolStatus.Unsecure, OmniEngine.DeviceUpdateStatus.NoUpdateAvailable)); 
            }
        }

        /// <summary>
        /// Passing the list group box gives SetPodList a control to marshal onto the UI thread
        /// with.
        /// </summary>
        private void HandlePodInfoEvents(List<OmniEngine.CompletePodData> podInfo)
        {
            SetPodList(podInfo, podListGroupBox);
        }

        /// <summary>
        /// Finds the card by MAC address and sets its battery percentage, charging flag and RSSI;
        /// an update for a MAC with no card is dropped.
        /// </summary>
        private void HandlePodUpdateEvents(string MACAddress, double percent, bool charging, int RSSI)
        {
            PodTitleControl pod = pods.Find(c => c.MACAddress == MACAddress);
            if (pod != null) pod.SetBatteryStatus(true, percent, charging, RSSI);
        }

        /// <summary>
        /// When called off the UI thread, the method re-invokes itself through box.Invoke and
        /// returns once that call finishes. It then either rebuilds all cards or only refreshes
        /// their data.
        /// </summary>
        private void SetPodList(List<OmniEngine.CompletePodData> currentPods, GroupBox box)
        {
            if (box.InvokeRequired)
            {
                box.Invoke(new Action<List<OmniEngine.CompletePodData>, GroupBox>(SetPodList), new object[] { currentPods, box });
            }
            else
            {
                lock (lockObject)
                {
                    bool dirty = false;
                    PodTitleControl pod;

                    // A rebuild is skipped only when the counts match, are non-zero and every
                    // incoming MAC has a card. Example: cards A and B with incoming B and C gives
                    // no card for C, so the list is rebuilt. Only membership is checked, so
                    // incoming A and A against cards A and B counts as a refresh. An empty list
                    // always rebuilds.
                    if (pods.Count == currentPods.Count && pods.Count != 0)
                    {
                        foreach (OmniEngine.CompletePodData podData in currentPods)
                        {
                            pod = pods.Find(it => it.PodData.MACAddress == podData.MACAddress);
                            if (pod == null)
                            {
                                dirty = true;
                                break;
                            }
                        }
                    }
                    else
                        dirty = true;

                    if (dirty)
                    {
                        // Layout is suspended until the new cards are added, so the box is laid
                        // out once at the end.
                        box.SuspendLayout();
                        pods.Clear();
                        box.Controls.Clear();

                        podTitleCardPanel = new TableLayoutPanel();
                        box.Controls.Add(podTitleCardPanel);
                        podTitleCardPanel.Dock = DockStyle.Fill;
                        podTitleCardPanel.AutoScroll = true;
                        podTitleCardPanel.Margin = new Padding(0);
                        podTitleCardPanel.ColumnCount = 1;
                        podTitleCardPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                        // One row per pod plus a final row. The pod rows are fixed at 55 pixels,
                        // and the last row takes 100 percent, so leftover height falls below the
                        // cards.
                        podTitleCardPanel.RowCount = currentPods.Count + 1;

                        var loc = 0;
                        for (var i = 0; i < currentPods.Count; i++)
                        {
                            podTitleCardPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 55));

                            pod = new PodTitleControl(this, images);
                            pod.Dock = DockStyle.Fill;
                            // Every card starts unselected; the first one is selected after the
                            // loop.
                            pod.SetDisplayed(false);
                            pod.Margin = new Padding(0);
                            pod.Clicked += newCard_Click;
                            pod.PodData = currentPods[i];
                            pod.ApplyLanguage(MACHeaderText);

                            podTitleCardPanel.Controls.Add(pod, 0, loc);

                            pods.Add(pod);

                            loc++;
                        }

                        podTitleCardPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

                        // After a rebuild the first pod is selected and shown. With no pods,
                        // SetPodData(null) shows the placeholder data and disables renaming.
                        if (currentPods.Count > 0) { pods[0].SetDisplayed(true); SetPodData(currentPods[0], true); } else SetPodData(null, true);
                        // A pod name dialog opened for the old set of cards is closed, because the
                        // pod it was opened for may no longer be listed.
                        if (podNameChangeForm != null) podNameChangeForm.CloseForm();

                        box.ResumeLayout(true);
                    }
                    else
                    {
                        // Refresh path: each card gets the new data, but the details table is
                        // redrawn only for the card marked as displayed.
                        foreach (OmniEngine.CompletePodData podData in currentPods)
                        {
                            pod = pods.Find(it => it.PodData.MACAddress == podData.MACAddress);
                            if (pod != null)
                            {
                                pod.PodData = podData;
                                if (pod.GetDisplayed()) SetPodData(podData, true);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Clears the displayed flag on every card before setting it on the clicked one, so one
        /// card at most is marked and the refresh path in SetPodList follows it.
        /// </summary>
        private void newCard_Click(object sender, EventArgs e)
        {
            PodTitleControl pod = (PodTitleControl)sender;
            for (int i = 0; i < pods.Count; i++) pods[i].SetDisplayed(false);
            pod.SetDisplayed(true);
            SetPodData(pod.PodData);
        }

        /// <summary>
        /// With null data it calls itself once with placeholder data named "Unknown" and
        /// buttonEnable false, so the rename button is disabled while no pod is shown.
        /// </summary>
        private void SetPodData(OmniEngine.CompletePodData data, bool buttonEnable = true)
        {
            if (data != null)
            {
                var newStatus = data.Connected ? connectedLabelText : disconnectedLabelText;
                // Example: Connected true, ComPort "COM3" and Pipe "1" give "Connected (COM3)
                // (Pipe1)". An empty or "Unknown" port or pipe adds nothing.
                newStatus += data.ComPort == "Unknown" | data.ComPort == string.Empty ? string.Empty : " (" + data.ComPort + ")";
                newStatus += data.Pipe == "Unknown" | data.Pipe == string.Empty ? string.Empty : " (Pipe" + data.Pipe + ")";
                UpdateLabel(podStatusDataLabel, newStatus);
                // The location string is compared with the enum member names. Any other value,
                // including "Unknown", shows the unknown text.
                if (data.LocationAssignment == OmniCommon.pod_types.pod_type_right_pod.ToString()) UpdateLabel(podLocationAssignmentDataLabel, locationText.RightFoot);
                else if (data.LocationAssignment == OmniCommon.pod_types.pod_type_left_pod.ToString()) UpdateLabel(podLocationAssignmentDataLabel, locationText.LeftFoot);
                else UpdateLabel(podLocationAssignmentDataLabel, unknownLabelText);

                UpdateLabel(podNameDataLabel, data.DisplayName == "Unknown" ? unknownLabelText : string.Copy(data.DisplayName));
                UpdateLabel(podSerialNumberDataLabel, data.SerialNumber == "Unknown" ? unknownLabelText : string.Copy(data.SerialNumber));
                UpdateLabel(podMACAddressDataLabel, data.MACAddress == "Unknown" ? unknownLabelText : string.Copy(data.MACAddress));
                UpdateLabel(podBaseAddress0DataLabel, data.BaseAddress0 == "Unknown" ? unknownLabelText : string.Copy(data.BaseAddress0));
                UpdateLabel(podBaseAddress1DataLabel, data.BaseAddress1 == "Unknown" ? unknownLabelText : string.Copy(data.BaseAddress1));
                UpdateLabel(podHWDataLabel, data.HardwareVersion == "Unknown" ? unknownLabelText : string.Copy(data.HardwareVersion));
                UpdateLabel(podFWDataLabel, data.FirmwareVersion == "Unknown" ? unknownLabelText : string.Copy(data.FirmwareVersion));
                UpdateLabel(podOmniSelectionDataLabel, data.OmniSelection == "Unknown" ? unknownLabelText : string.Copy(data.OmniSelection));

                UpdateLabel(podTimeslotPeriodDataLabel, data.TimeSlotPeriod == "Unknown" ? unknownLabelText : string.Copy(data.TimeSlotPeriod));
                UpdateLabel(podTimeslotPerChannelDataLabel, data.TimeSlotPerChannel == "Unknown" ? unknownLabelText : string.Copy(data.TimeSlotPerChannel));
                UpdateLabel(podMaxReXmitDataLabel, data.MaxReTransmit == "Unknown" ? unknownLabelText : string.Copy(data.MaxReTransmit));

                string newDevChSelPol = raftUnivProtocolText.GetDevChSelPolText(data.DeviceChannelSelectionPolicy);                
                UpdateLabel(podDevChSelPolDataLabel, newDevChSelPol == "Unknown" ? unknownLabelText : newDevChSelPol);
                string newPower = raftUnivProtocolText.GetPowerText(data.OutputPower);
                UpdateLabel(podOutputPowerDataLabel, newPower == "Unknown" ? unknownLabelText : newPower);
                string newData = raftUnivProtocolText.GetDataRateText(data.DataRate);
                UpdateLabel(podDataRateDataLabel, newData == "Unknown" ? unknownLabelText : newData);

                UpdateLabel(podSyncLifeDataLabel, data.SyncLife == "Unknown" ? unknownLabelText : string.Copy(data.SyncLife));

                UpdateLabel(podRadioSiFWDataLabel, data.RadioSiliconFirmware == "Unknown" ? unknownLabelText : string.Copy(data.RadioSiliconFirmware));
                UpdateLabel(podRadioSiHWDataLabel, data.RadioSiliconHardware == "Unknown" ? unknownLabelText : string.Copy(data.RadioSiliconHardware));
                // Only the rename button depends on buttonEnable; the labels above are always
                // written.
                EnableControl(podChangeNameButton, buttonEnable);
            }
            else
            {
                SetPodData(new OmniEngine.CompletePodData()
                {
                    OmniSelection = "Unknown",
                    DisplayName = "Unknown",
                }, false);
            }

        }
        
        /// <summary>
        /// These references are kept so the event handlers can close a dialog that is still open
        /// when the Omni disconnects or the pod set changes.
        /// </summary>
        NameChangeForm omniNameChangeForm = null;
        NameChangeForm podNameChangeForm = null;


        /// <summary>
        /// event handler for change name button click, opens the name change form
        /// </summary>
        private void omniChangeNameButton_Click(object sender, EventArgs e)
        {
                // ShowDialog blocks until the dialog closes. The current label text is passed as
                // the starting value, so it may be the unknown text.
                omniNameChangeForm = new NameChangeForm("Omni", 17, null, omniNameDataLabel.Text);
                omniNameChangeForm.StartPosition = FormStartPosition.CenterParent;
                omniNameChangeForm.ShowDialog(this);

                // Empty ReturnData means no new name. Otherwise the name is sent to the device and
                // shown at once, without waiting for the next Omni event.
                if (omniNameChangeForm.ReturnData != string.Empty)
                {
                    omniAPI.SetOmniName(omniNameChangeForm.ReturnData);
                    UpdateLabel(omniNameDataLabel, omniNameChangeForm.ReturnData);
                }
        }

        private void podChangeNameButton_Click(object sender, EventArgs e)
        {
                // The pod is identified by the MAC label's text, so that label must still hold the
                // MAC of the pod displayed when the dialog opened.
                podNameChangeForm = new NameChangeForm("Pod", 12, null, podNameDataLabel.Text);
                podNameChangeForm.StartPosition = FormStartPosition.CenterParent;
                podNameChangeForm.ShowDialog(this);

                if (podNameChangeForm.ReturnData != string.Empty)
                {
                    omniAPI.SetPodName(podMACAddressDataLabel.Text, podNameChangeForm.ReturnData);
                    UpdateLabel(podNameDataLabel, podNameChangeForm.ReturnData);
                }
        }

        /// <summary>
        /// The value is read on the UI thread and passed as the worker argument, so the worker
        /// never touches the control. Its range of 1 to 1,000,000,000 fits the int cast.
        /// </summary>
        private void omniSelectionSetButton_Click(object sender, EventArgs e)
        {
            BackgroundWorker selectionBackgroundWorker = new BackgroundWorker();
            selectionBackgroundWorker.DoWork += SetOmniSelector;
            selectionBackgroundWorker.RunWorkerAsync((int)omniSelectionNumericUpDown.Value);
        }

        /// <summary>
        /// Runs on a thread-pool thread through the BackgroundWorker. The selector is always
        /// written for RadioNumber_2.
        /// </summary>
        void SetOmniSelector(object sender, DoWorkEventArgs e)
        {
            int selectionValue = (int)e.Argument;
            omniAPI.SetOmniSelector(selectionValue, OmniCommon.RadioNumber.RadioNumber_2);
        }

        /// <summary>
        /// Removing the handlers stops the API from calling into a form that is closing.
        /// </summary>
        private void AdvancedInfoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            omniAPI.OmniInfoEvents -= HandleOmniInfoEvents;
            omniAPI.PodInfoEvents -= HandlePodInfoEvents;
            omniAPI.PodUpdateEvents -= HandlePodUpdateEvents;
        }


        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The main grid has a fixed 300-pixel left column and a fill column. The logo, selector
        /// box and pod list stack on the left, and the Omni and pod tables sit on the right. This
        /// method also wires the three button clicks and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.podInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.podInfoTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.podSyncLifeDataLabel = new System.Windows.Forms.Label();
            this.podDataRateDataLabel = new System.Windows.Forms.Label();
            this.podDevChSelPolDataLabel = new System.Windows.Forms.Label();
            this.podMaxReXmitDataLabel = new System.Windows.Forms.Label();
            this.podTimeslotPerChannelDataLabel = new System.Windows.Forms.Label();
            this.podTimeslotPeriodDataLabel = new System.Windows.Forms.Label();
            this.podSyncLifeLabel = new System.Windows.Forms.Label();
            this.podDataRateLabel = new System.Windows.Forms.Label();
            this.podDevChSelPolLabel = new System.Windows.Forms.Label();
            this.podMaxReXmitLabel = new System.Windows.Forms.Label();
            this.podTimeslotPerChannelLabel = new System.Windows.Forms.Label();
            this.podTimeslotPeriodLabel = new System.Windows.Forms.Label();
            this.podSerialNumberDataLabel = new System.Windows.Forms.Label();
            this.podSerialNumberLabel = new System.Windows.Forms.Label();
            this.podLocationAssignmentDataLabel = new System.Windows.Forms.Label();
            this.podLocationAssignmentLabel = new System.Windows.Forms.Label();
            this.podOutputPowerDataLabel = new System.Windows.Forms.Label();
            this.podOutputPowerLabel = new System.Windows.Forms.Label();
            this.podOmniSelectionDataLabel = new System.Windows.Forms.Label();
            this.podNameDataLabel = new System.Windows.Forms.Label();
            this.podOmniSelectionLabel = new System.Windows.Forms.Label();
            this.podNameLabel = new System.Windows.Forms.Label();
            this.podRadioSiHWDataLabel = new System.Windows.Forms.Label();
            this.podRadioSiFWDataLabel = new System.Windows.Forms.Label();
            this.podRadioSiHWLabel = new System.Windows.Forms.Label();
            this.podRadioSiFWLabel = new System.Windows.Forms.Label();
            this.podMACAddressDataLabel = new System.Windows.Forms.Label();
            this.podMACAddressLabel = new System.Windows.Forms.Label();
            this.podBaseAddress1DataLabel = new System.Windows.Forms.Label();
            this.podBaseAddress0DataLabel = new System.Windows.Forms.Label();
            this.podBaseAddress1Label = new System.Windows.Forms.Label();
            this.podBaseAddress0Label = new System.Windows.Forms.Label();
            this.podStatusDataLabel = new System.Windows.Forms.Label();
            this.podStatusLabel = new System.Windows.Forms.Label();
            this.podFWDataLabel = new System.Windows.Forms.Label();
            this.podHWDataLabel = new System.Windows.Forms.Label();
            this.podFWLabel = new System.Windows.Forms.Label();
            this.podHWLabel = new System.Windows.Forms.Label();
            this.podChangeNameButton = new System.Windows.Forms.Button();
            this.podListGroupBox = new System.Windows.Forms.GroupBox();
            this.omniInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.omniInfoTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.omniSyncLifeDataLabel = new System.Windows.Forms.Label();
            this.omniDataRateDataLabel = new System.Windows.Forms.Label();
            this.omniDevChSelPolDataLabel = new System.Windows.Forms.Label();
            this.omniMaxReXmitDataLabel = new System.Windows.Forms.Label();
            this.omniTimeslotPerChannelDataLabel = new System.Windows.Forms.Label();
            this.omniTimeslotPeriodDataLabel = new System.Windows.Forms.Label();
            this.omniSyncLifeLabel = new System.Windows.Forms.Label();
            this.omniDataRateLabel = new System.Windows.Forms.Label();
            this.omniDevChSelPolLabel = new System.Windows.Forms.Label();
            this.omniMaxReXmitLabel = new System.Windows.Forms.Label();
            this.omniTimeslotPerChannelLabel = new System.Windows.Forms.Label();
            this.omniTimeslotPeriodLabel = new System.Windows.Forms.Label();
            this.omniBuildDateDataLabel = new System.Windows.Forms.Label();
            this.omniBuildDateLabel = new System.Windows.Forms.Label();
            this.omniSerialNumberDataLabel = new System.Windows.Forms.Label();
            this.omniSerialNumberLabel = new System.Windows.Forms.Label();
            this.omniStatusDataLabel = new System.Windows.Forms.Label();
            this.omniStatusLabel = new System.Windows.Forms.Label();
            this.omniGameModeDataLabel = new System.Windows.Forms.Label();
            this.omniGameModeLabel = new System.Windows.Forms.Label();
            this.omniOmniSelectionDataLabel = new System.Windows.Forms.Label();
            this.omniNameDataLabel = new System.Windows.Forms.Label();
            this.omniOmniSelectionLabel = new System.Windows.Forms.Label();
            this.omniNameLabel = new System.Windows.Forms.Label();
            this.omniRadioSiHWDataLabel = new System.Windows.Forms.Label();
            this.omniRadioSiFWDataLabel = new System.Windows.Forms.Label();
            this.omniRadioFWDataLabel = new System.Windows.Forms.Label();
            this.omniRadioSiHWLabel = new System.Windows.Forms.Label();
            this.omniRadioSiFWLabel = new System.Windows.Forms.Label();
            this.omniRadioFWLabel = new System.Windows.Forms.Label();
            this.omniMACAddressDataLabel = new System.Windows.Forms.Label();
            this.omniMACAddressLabel = new System.Windows.Forms.Label();
            this.omniBaseAddress1DataLabel = new System.Windows.Forms.Label();
            this.omniBaseAddress0DataLabel = new System.Windows.Forms.Label();
            this.omniBaseAddress1Label = new System.Windows.Forms.Label();
            this.omniBaseAddress0Label = new System.Windows.Forms.Label();
            this.omniChangeNameButton = new System.Windows.Forms.Button();
            this.omniOutputPowerLabel = new System.Windows.Forms.Label();
            this.omniOutputPowerDataLabel = new System.Windows.Forms.Label();
            this.omniHWLabel = new System.Windows.Forms.Label();
            this.omniHWDataLabel = new System.Windows.Forms.Label();
            this.omniFWLabel = new System.Windows.Forms.Label();
            this.omniFWDataLabel = new System.Windows.Forms.Label();
            this.omniLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.omniSelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.omniSelectionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.omniSelectionSetButton = new System.Windows.Forms.Button();
            this.omniSelectionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.mainTableLayoutPanel.SuspendLayout();
            this.podInfoGroupBox.SuspendLayout();
            this.podInfoTableLayoutPanel.SuspendLayout();
            this.omniInfoGroupBox.SuspendLayout();
            this.omniInfoTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.omniLogoPictureBox)).BeginInit();
            this.omniSelectionGroupBox.SuspendLayout();
            this.omniSelectionTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.omniSelectionNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.podInfoGroupBox, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.podListGroupBox, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.omniInfoGroupBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.omniLogoPictureBox, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.omniSelectionGroupBox, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 4;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 266F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 304F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(882, 635);
            this.mainTableLayoutPanel.TabIndex = 1;
            // 
            // podInfoGroupBox
            // 
            this.podInfoGroupBox.Controls.Add(this.podInfoTableLayoutPanel);
            this.podInfoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podInfoGroupBox.Location = new System.Drawing.Point(303, 332);
            this.podInfoGroupBox.Name = "podInfoGroupBox";
            this.podInfoGroupBox.Size = new System.Drawing.Size(576, 298);
            this.podInfoGroupBox.TabIndex = 11;
            this.podInfoGroupBox.TabStop = false;
            this.podInfoGroupBox.Text = "Pod Information";
            // 
            // podInfoTableLayoutPanel
            // 
            this.podInfoTableLayoutPanel.ColumnCount = 4;
            this.podInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.podInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.podInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.podInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.podInfoTableLayoutPanel.Controls.Add(this.podSyncLifeDataLabel, 3, 8);
            this.podInfoTableLayoutPanel.Controls.Add(this.podDataRateDataLabel, 3, 7);
            this.podInfoTableLayoutPanel.Controls.Add(this.podDevChSelPolDataLabel, 3, 5);
            this.podInfoTableLayoutPanel.Controls.Add(this.podMaxReXmitDataLabel, 3, 4);
            this.podInfoTableLayoutPanel.Controls.Add(this.podTimeslotPerChannelDataLabel, 3, 3);
            this.podInfoTableLayoutPanel.Controls.Add(this.podTimeslotPeriodDataLabel, 3, 2);
            this.podInfoTableLayoutPanel.Controls.Add(this.podSyncLifeLabel, 2, 8);
            this.podInfoTableLayoutPanel.Controls.Add(this.podDataRateLabel, 2, 7);
            this.podInfoTableLayoutPanel.Controls.Add(this.podDevChSelPolLabel, 2, 5);
            this.podInfoTableLayoutPanel.Controls.Add(this.podMaxReXmitLabel, 2, 4);
            this.podInfoTableLayoutPanel.Controls.Add(this.podTimeslotPerChannelLabel, 2, 3);
            this.podInfoTableLayoutPanel.Controls.Add(this.podTimeslotPeriodLabel, 2, 2);
            this.podInfoTableLayoutPanel.Controls.Add(this.podSerialNumberDataLabel, 1, 3);
            this.podInfoTableLayoutPanel.Controls.Add(this.podSerialNumberLabel, 0, 3);
            this.podInfoTableLayoutPanel.Controls.Add(this.podLocationAssignmentDataLabel, 1, 2);
            this.podInfoTableLayoutPanel.Controls.Add(this.podLocationAssignmentLabel, 0, 2);
            this.podInfoTableLayoutPanel.Controls.Add(this.podOutputPowerDataLabel, 3, 6);
            this.podInfoTableLayoutPanel.Controls.Add(this.podOutputPowerLabel, 2, 6);
            this.podInfoTableLayoutPanel.Controls.Add(this.podOmniSelectionDataLabel, 1, 10);
            this.podInfoTableLayoutPanel.Controls.Add(this.podNameDataLabel, 1, 1);
            this.podInfoTableLayoutPanel.Controls.Add(this.podOmniSelectionLabel, 0, 10);
            this.podInfoTableLayoutPanel.Controls.Add(this.podNameLabel, 0, 1);
            this.podInfoTableLayoutPanel.Controls.Add(this.podRadioSiHWDataLabel, 3, 10);
            this.podInfoTableLayoutPanel.Controls.Add(this.podRadioSiFWDataLabel, 3, 9);
            this.podInfoTableLayoutPanel.Controls.Add(this.podRadioSiHWLabel, 2, 10);
            this.podInfoTableLayoutPanel.Controls.Add(this.podRadioSiFWLabel, 2, 9);
            this.podInfoTableLayoutPanel.Controls.Add(this.podMACAddressDataLabel, 1, 4);
            this.podInfoTableLayoutPanel.Controls.Add(this.podMACAddressLabel, 0, 4);
            this.podInfoTableLayoutPanel.Controls.Add(this.podBaseAddress1DataLabel, 1, 6);
            this.podInfoTableLayoutPanel.Controls.Add(this.podBaseAddress0DataLabel, 1, 5);
            this.podInfoTableLayoutPanel.Controls.Add(this.podBaseAddress1Label, 0, 6);
            this.podInfoTableLayoutPanel.Controls.Add(this.podBaseAddress0Label, 0, 5);
            this.podInfoTableLayoutPanel.Controls.Add(this.podStatusDataLabel, 1, 0);
            this.podInfoTableLayoutPanel.Controls.Add(this.podStatusLabel, 0, 0);
            this.podInfoTableLayoutPanel.Controls.Add(this.podFWDataLabel, 1, 8);
            this.podInfoTableLayoutPanel.Controls.Add(this.podHWDataLabel, 1, 7);
            this.podInfoTableLayoutPanel.Controls.Add(this.podFWLabel, 0, 8);
            this.podInfoTableLayoutPanel.Controls.Add(this.podHWLabel, 0, 7);
            this.podInfoTableLayoutPanel.Controls.Add(this.podChangeNameButton, 2, 1);
            this.podInfoTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podInfoTableLayoutPanel.Location = new System.Drawing.Point(3, 18);
            this.podInfoTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.podInfoTableLayoutPanel.Name = "podInfoTableLayoutPanel";
            this.podInfoTableLayoutPanel.RowCount = 12;
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.podInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.podInfoTableLayoutPanel.Size = new System.Drawing.Size(570, 277);
            this.podInfoTableLayoutPanel.TabIndex = 2;
            // 
            // podSyncLifeDataLabel
            // 
            this.podSyncLifeDataLabel.AutoSize = true;
            this.podSyncLifeDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podSyncLifeDataLabel.Location = new System.Drawing.Point(414, 202);
            this.podSyncLifeDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podSyncLifeDataLabel.Name = "podSyncLifeDataLabel";
            this.podSyncLifeDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podSyncLifeDataLabel.TabIndex = 54;
            this.podSyncLifeDataLabel.Text = "Unknown";
            this.podSyncLifeDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podDataRateDataLabel
            // 
            this.podDataRateDataLabel.AutoSize = true;
            this.podDataRateDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podDataRateDataLabel.Location = new System.Drawing.Point(414, 177);
            this.podDataRateDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podDataRateDataLabel.Name = "podDataRateDataLabel";
            this.podDataRateDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podDataRateDataLabel.TabIndex = 53;
            this.podDataRateDataLabel.Text = "Unknown";
            this.podDataRateDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podDevChSelPolDataLabel
            // 
            this.podDevChSelPolDataLabel.AutoSize = true;
            this.podDevChSelPolDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podDevChSelPolDataLabel.Location = new System.Drawing.Point(414, 127);
            this.podDevChSelPolDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podDevChSelPolDataLabel.Name = "podDevChSelPolDataLabel";
            this.podDevChSelPolDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podDevChSelPolDataLabel.TabIndex = 52;
            this.podDevChSelPolDataLabel.Text = "Unknown";
            this.podDevChSelPolDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podMaxReXmitDataLabel
            // 
            this.podMaxReXmitDataLabel.AutoSize = true;
            this.podMaxReXmitDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podMaxReXmitDataLabel.Location = new System.Drawing.Point(414, 102);
            this.podMaxReXmitDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podMaxReXmitDataLabel.Name = "podMaxReXmitDataLabel";
            this.podMaxReXmitDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podMaxReXmitDataLabel.TabIndex = 51;
            this.podMaxReXmitDataLabel.Text = "Unknown";
            this.podMaxReXmitDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podTimeslotPerChannelDataLabel
            // 
            this.podTimeslotPerChannelDataLabel.AutoSize = true;
            this.podTimeslotPerChannelDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podTimeslotPerChannelDataLabel.Location = new System.Drawing.Point(414, 77);
            this.podTimeslotPerChannelDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podTimeslotPerChannelDataLabel.Name = "podTimeslotPerChannelDataLabel";
            this.podTimeslotPerChannelDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podTimeslotPerChannelDataLabel.TabIndex = 50;
            this.podTimeslotPerChannelDataLabel.Text = "Unknown";
            this.podTimeslotPerChannelDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podTimeslotPeriodDataLabel
            // 
            this.podTimeslotPeriodDataLabel.AutoSize = true;
            this.podTimeslotPeriodDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podTimeslotPeriodDataLabel.Location = new System.Drawing.Point(414, 52);
            this.podTimeslotPeriodDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podTimeslotPeriodDataLabel.Name = "podTimeslotPeriodDataLabel";
            this.podTimeslotPeriodDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podTimeslotPeriodDataLabel.TabIndex = 49;
            this.podTimeslotPeriodDataLabel.Text = "Unknown";
            this.podTimeslotPeriodDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podSyncLifeLabel
            // 
            this.podSyncLifeLabel.AutoSize = true;
            this.podSyncLifeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podSyncLifeLabel.Location = new System.Drawing.Point(289, 202);
            this.podSyncLifeLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podSyncLifeLabel.Name = "podSyncLifeLabel";
            this.podSyncLifeLabel.Size = new System.Drawing.Size(117, 23);
            this.podSyncLifeLabel.TabIndex = 48;
            this.podSyncLifeLabel.Text = "Sync Life:";
            this.podSyncLifeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podDataRateLabel
            // 
            this.podDataRateLabel.AutoSize = true;
            this.podDataRateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podDataRateLabel.Location = new System.Drawing.Point(289, 177);
            this.podDataRateLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podDataRateLabel.Name = "podDataRateLabel";
            this.podDataRateLabel.Size = new System.Drawing.Size(117, 23);
            this.podDataRateLabel.TabIndex = 47;
            this.podDataRateLabel.Text = "Data Rate:";
            this.podDataRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podDevChSelPolLabel
            // 
            this.podDevChSelPolLabel.AutoSize = true;
            this.podDevChSelPolLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podDevChSelPolLabel.Location = new System.Drawing.Point(289, 127);
            this.podDevChSelPolLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podDevChSelPolLabel.Name = "podDevChSelPolLabel";
            this.podDevChSelPolLabel.Size = new System.Drawing.Size(117, 23);
            this.podDevChSelPolLabel.TabIndex = 46;
            this.podDevChSelPolLabel.Text = "DevChSelPol:";
            this.podDevChSelPolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podMaxReXmitLabel
            // 
            this.podMaxReXmitLabel.AutoSize = true;
            this.podMaxReXmitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podMaxReXmitLabel.Location = new System.Drawing.Point(289, 102);
            this.podMaxReXmitLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podMaxReXmitLabel.Name = "podMaxReXmitLabel";
            this.podMaxReXmitLabel.Size = new System.Drawing.Size(117, 23);
            this.podMaxReXmitLabel.TabIndex = 45;
            this.podMaxReXmitLabel.Text = "Max Re Xmit:";
            this.podMaxReXmitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podTimeslotPerChannelLabel
            // 
            this.podTimeslotPerChannelLabel.AutoSize = true;
            this.podTimeslotPerChannelLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podTimeslotPerChannelLabel.Location = new System.Drawing.Point(289, 77);
            this.podTimeslotPerChannelLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podTimeslotPerChannelLabel.Name = "podTimeslotPerChannelLabel";
            this.podTimeslotPerChannelLabel.Size = new System.Drawing.Size(117, 23);
            this.podTimeslotPerChannelLabel.TabIndex = 44;
            this.podTimeslotPerChannelLabel.Text = "Timeslot Per Ch:";
            this.podTimeslotPerChannelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podTimeslotPeriodLabel
            // 
            this.podTimeslotPeriodLabel.AutoSize = true;
            this.podTimeslotPeriodLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podTimeslotPeriodLabel.Location = new System.Drawing.Point(289, 52);
            this.podTimeslotPeriodLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podTimeslotPeriodLabel.Name = "podTimeslotPeriodLabel";
            this.podTimeslotPeriodLabel.Size = new System.Drawing.Size(117, 23);
            this.podTimeslotPeriodLabel.TabIndex = 43;
            this.podTimeslotPeriodLabel.Text = "Timeslot Period:";
            this.podTimeslotPeriodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podSerialNumberDataLabel
            // 
            this.podSerialNumberDataLabel.AutoSize = true;
            this.podSerialNumberDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podSerialNumberDataLabel.Location = new System.Drawing.Point(129, 77);
            this.podSerialNumberDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podSerialNumberDataLabel.Name = "podSerialNumberDataLabel";
            this.podSerialNumberDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podSerialNumberDataLabel.TabIndex = 42;
            this.podSerialNumberDataLabel.Text = "Unknown";
            this.podSerialNumberDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podSerialNumberLabel
            // 
            this.podSerialNumberLabel.AutoSize = true;
            this.podSerialNumberLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podSerialNumberLabel.Location = new System.Drawing.Point(4, 77);
            this.podSerialNumberLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podSerialNumberLabel.Name = "podSerialNumberLabel";
            this.podSerialNumberLabel.Size = new System.Drawing.Size(117, 23);
            this.podSerialNumberLabel.TabIndex = 41;
            this.podSerialNumberLabel.Text = "Serial Number:";
            this.podSerialNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podLocationAssignmentDataLabel
            // 
            this.podLocationAssignmentDataLabel.AutoSize = true;
            this.podLocationAssignmentDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podLocationAssignmentDataLabel.Location = new System.Drawing.Point(129, 52);
            this.podLocationAssignmentDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podLocationAssignmentDataLabel.Name = "podLocationAssignmentDataLabel";
            this.podLocationAssignmentDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podLocationAssignmentDataLabel.TabIndex = 40;
            this.podLocationAssignmentDataLabel.Text = "Unknown";
            this.podLocationAssignmentDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podLocationAssignmentLabel
            // 
            this.podLocationAssignmentLabel.AutoSize = true;
            this.podLocationAssignmentLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podLocationAssignmentLabel.Location = new System.Drawing.Point(4, 52);
            this.podLocationAssignmentLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podLocationAssignmentLabel.Name = "podLocationAssignmentLabel";
            this.podLocationAssignmentLabel.Size = new System.Drawing.Size(117, 23);
            this.podLocationAssignmentLabel.TabIndex = 39;
            this.podLocationAssignmentLabel.Text = "Location:";
            this.podLocationAssignmentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podOutputPowerDataLabel
            // 
            this.podOutputPowerDataLabel.AutoSize = true;
            this.podOutputPowerDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podOutputPowerDataLabel.Location = new System.Drawing.Point(414, 152);
            this.podOutputPowerDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podOutputPowerDataLabel.Name = "podOutputPowerDataLabel";
            this.podOutputPowerDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podOutputPowerDataLabel.TabIndex = 36;
            this.podOutputPowerDataLabel.Text = "Unknown";
            this.podOutputPowerDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podOutputPowerLabel
            // 
            this.podOutputPowerLabel.AutoSize = true;
            this.podOutputPowerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podOutputPowerLabel.Location = new System.Drawing.Point(289, 152);
            this.podOutputPowerLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podOutputPowerLabel.Name = "podOutputPowerLabel";
            this.podOutputPowerLabel.Size = new System.Drawing.Size(117, 23);
            this.podOutputPowerLabel.TabIndex = 29;
            this.podOutputPowerLabel.Text = "Output Power:";
            this.podOutputPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podOmniSelectionDataLabel
            // 
            this.podOmniSelectionDataLabel.AutoSize = true;
            this.podOmniSelectionDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podOmniSelectionDataLabel.Location = new System.Drawing.Point(129, 252);
            this.podOmniSelectionDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podOmniSelectionDataLabel.Name = "podOmniSelectionDataLabel";
            this.podOmniSelectionDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podOmniSelectionDataLabel.TabIndex = 23;
            this.podOmniSelectionDataLabel.Text = "Unknown";
            this.podOmniSelectionDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podNameDataLabel
            // 
            this.podNameDataLabel.AutoSize = true;
            this.podNameDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podNameDataLabel.Location = new System.Drawing.Point(129, 26);
            this.podNameDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podNameDataLabel.Name = "podNameDataLabel";
            this.podNameDataLabel.Size = new System.Drawing.Size(152, 24);
            this.podNameDataLabel.TabIndex = 22;
            this.podNameDataLabel.Text = "Unknown";
            this.podNameDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podOmniSelectionLabel
            // 
            this.podOmniSelectionLabel.AutoSize = true;
            this.podOmniSelectionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podOmniSelectionLabel.Location = new System.Drawing.Point(4, 252);
            this.podOmniSelectionLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podOmniSelectionLabel.Name = "podOmniSelectionLabel";
            this.podOmniSelectionLabel.Size = new System.Drawing.Size(117, 23);
            this.podOmniSelectionLabel.TabIndex = 21;
            this.podOmniSelectionLabel.Text = "Omni Selection:";
            this.podOmniSelectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podNameLabel
            // 
            this.podNameLabel.AutoSize = true;
            this.podNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podNameLabel.Location = new System.Drawing.Point(4, 26);
            this.podNameLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podNameLabel.Name = "podNameLabel";
            this.podNameLabel.Size = new System.Drawing.Size(117, 24);
            this.podNameLabel.TabIndex = 20;
            this.podNameLabel.Text = "Name:";
            this.podNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podRadioSiHWDataLabel
            // 
            this.podRadioSiHWDataLabel.AutoSize = true;
            this.podRadioSiHWDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podRadioSiHWDataLabel.Location = new System.Drawing.Point(414, 252);
            this.podRadioSiHWDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podRadioSiHWDataLabel.Name = "podRadioSiHWDataLabel";
            this.podRadioSiHWDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podRadioSiHWDataLabel.TabIndex = 19;
            this.podRadioSiHWDataLabel.Text = "Unknown";
            this.podRadioSiHWDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podRadioSiFWDataLabel
            // 
            this.podRadioSiFWDataLabel.AutoSize = true;
            this.podRadioSiFWDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podRadioSiFWDataLabel.Location = new System.Drawing.Point(414, 227);
            this.podRadioSiFWDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podRadioSiFWDataLabel.Name = "podRadioSiFWDataLabel";
            this.podRadioSiFWDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podRadioSiFWDataLabel.TabIndex = 18;
            this.podRadioSiFWDataLabel.Text = "Unknown";
            this.podRadioSiFWDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podRadioSiHWLabel
            // 
            this.podRadioSiHWLabel.AutoSize = true;
            this.podRadioSiHWLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podRadioSiHWLabel.Location = new System.Drawing.Point(289, 252);
            this.podRadioSiHWLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podRadioSiHWLabel.Name = "podRadioSiHWLabel";
            this.podRadioSiHWLabel.Size = new System.Drawing.Size(117, 23);
            this.podRadioSiHWLabel.TabIndex = 16;
            this.podRadioSiHWLabel.Text = "Radio Si HW:";
            this.podRadioSiHWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podRadioSiFWLabel
            // 
            this.podRadioSiFWLabel.AutoSize = true;
            this.podRadioSiFWLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podRadioSiFWLabel.Location = new System.Drawing.Point(289, 227);
            this.podRadioSiFWLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podRadioSiFWLabel.Name = "podRadioSiFWLabel";
            this.podRadioSiFWLabel.Size = new System.Drawing.Size(117, 23);
            this.podRadioSiFWLabel.TabIndex = 15;
            this.podRadioSiFWLabel.Text = "Radio Si FW:";
            this.podRadioSiFWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podMACAddressDataLabel
            // 
            this.podMACAddressDataLabel.AutoSize = true;
            this.podMACAddressDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podMACAddressDataLabel.Location = new System.Drawing.Point(129, 102);
            this.podMACAddressDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podMACAddressDataLabel.Name = "podMACAddressDataLabel";
            this.podMACAddressDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podMACAddressDataLabel.TabIndex = 13;
            this.podMACAddressDataLabel.Text = "Unknown";
            this.podMACAddressDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podMACAddressLabel
            // 
            this.podMACAddressLabel.AutoSize = true;
            this.podMACAddressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podMACAddressLabel.Location = new System.Drawing.Point(4, 102);
            this.podMACAddressLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podMACAddressLabel.Name = "podMACAddressLabel";
            this.podMACAddressLabel.Size = new System.Drawing.Size(117, 23);
            this.podMACAddressLabel.TabIndex = 12;
            this.podMACAddressLabel.Text = "MAC Address:";
            this.podMACAddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podBaseAddress1DataLabel
            // 
            this.podBaseAddress1DataLabel.AutoSize = true;
            this.podBaseAddress1DataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podBaseAddress1DataLabel.Location = new System.Drawing.Point(129, 152);
            this.podBaseAddress1DataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podBaseAddress1DataLabel.Name = "podBaseAddress1DataLabel";
            this.podBaseAddress1DataLabel.Size = new System.Drawing.Size(152, 23);
            this.podBaseAddress1DataLabel.TabIndex = 11;
            this.podBaseAddress1DataLabel.Text = "Unknown";
            this.podBaseAddress1DataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podBaseAddress0DataLabel
            // 
            this.podBaseAddress0DataLabel.AutoSize = true;
            this.podBaseAddress0DataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podBaseAddress0DataLabel.Location = new System.Drawing.Point(129, 127);
            this.podBaseAddress0DataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podBaseAddress0DataLabel.Name = "podBaseAddress0DataLabel";
            this.podBaseAddress0DataLabel.Size = new System.Drawing.Size(152, 23);
            this.podBaseAddress0DataLabel.TabIndex = 10;
            this.podBaseAddress0DataLabel.Text = "Unknown";
            this.podBaseAddress0DataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podBaseAddress1Label
            // 
            this.podBaseAddress1Label.AutoSize = true;
            this.podBaseAddress1Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podBaseAddress1Label.Location = new System.Drawing.Point(4, 152);
            this.podBaseAddress1Label.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podBaseAddress1Label.Name = "podBaseAddress1Label";
            this.podBaseAddress1Label.Size = new System.Drawing.Size(117, 23);
            this.podBaseAddress1Label.TabIndex = 9;
            this.podBaseAddress1Label.Text = "Base Address 1:";
            this.podBaseAddress1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podBaseAddress0Label
            // 
            this.podBaseAddress0Label.AutoSize = true;
            this.podBaseAddress0Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podBaseAddress0Label.Location = new System.Drawing.Point(4, 127);
            this.podBaseAddress0Label.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podBaseAddress0Label.Name = "podBaseAddress0Label";
            this.podBaseAddress0Label.Size = new System.Drawing.Size(117, 23);
            this.podBaseAddress0Label.TabIndex = 8;
            this.podBaseAddress0Label.Text = "Base Address 0:";
            this.podBaseAddress0Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podStatusDataLabel
            // 
            this.podStatusDataLabel.AutoSize = true;
            this.podStatusDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podStatusDataLabel.Location = new System.Drawing.Point(129, 1);
            this.podStatusDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podStatusDataLabel.Name = "podStatusDataLabel";
            this.podStatusDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podStatusDataLabel.TabIndex = 7;
            this.podStatusDataLabel.Text = "Disconnected";
            this.podStatusDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podStatusLabel
            // 
            this.podStatusLabel.AutoSize = true;
            this.podStatusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podStatusLabel.Location = new System.Drawing.Point(4, 1);
            this.podStatusLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podStatusLabel.Name = "podStatusLabel";
            this.podStatusLabel.Size = new System.Drawing.Size(117, 23);
            this.podStatusLabel.TabIndex = 6;
            this.podStatusLabel.Text = "Status:";
            this.podStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podFWDataLabel
            // 
            this.podFWDataLabel.AutoSize = true;
            this.podFWDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podFWDataLabel.Location = new System.Drawing.Point(129, 202);
            this.podFWDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podFWDataLabel.Name = "podFWDataLabel";
            this.podFWDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podFWDataLabel.TabIndex = 4;
            this.podFWDataLabel.Text = "Unknown";
            this.podFWDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podHWDataLabel
            // 
            this.podHWDataLabel.AutoSize = true;
            this.podHWDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podHWDataLabel.Location = new System.Drawing.Point(129, 177);
            this.podHWDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podHWDataLabel.Name = "podHWDataLabel";
            this.podHWDataLabel.Size = new System.Drawing.Size(152, 23);
            this.podHWDataLabel.TabIndex = 3;
            this.podHWDataLabel.Text = "Unknown";
            this.podHWDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podFWLabel
            // 
            this.podFWLabel.AutoSize = true;
            this.podFWLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podFWLabel.Location = new System.Drawing.Point(4, 202);
            this.podFWLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podFWLabel.Name = "podFWLabel";
            this.podFWLabel.Size = new System.Drawing.Size(117, 23);
            this.podFWLabel.TabIndex = 1;
            this.podFWLabel.Text = "Firmware:";
            this.podFWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podHWLabel
            // 
            this.podHWLabel.AutoSize = true;
            this.podHWLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podHWLabel.Location = new System.Drawing.Point(4, 177);
            this.podHWLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.podHWLabel.Name = "podHWLabel";
            this.podHWLabel.Size = new System.Drawing.Size(117, 23);
            this.podHWLabel.TabIndex = 0;
            this.podHWLabel.Text = "Hardware:";
            this.podHWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podChangeNameButton
            // 
            this.podInfoTableLayoutPanel.SetColumnSpan(this.podChangeNameButton, 2);
            this.podChangeNameButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podChangeNameButton.Location = new System.Drawing.Point(285, 25);
            this.podChangeNameButton.Margin = new System.Windows.Forms.Padding(0);
            this.podChangeNameButton.Name = "podChangeNameButton";
            this.podChangeNameButton.Size = new System.Drawing.Size(285, 26);
            this.podChangeNameButton.TabIndex = 4;
            this.podChangeNameButton.Text = "Change Name";
            this.podChangeNameButton.UseVisualStyleBackColor = true;
            this.podChangeNameButton.Click += new System.EventHandler(this.podChangeNameButton_Click);
            // 
            // podListGroupBox
            // 
            this.podListGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podListGroupBox.Location = new System.Drawing.Point(3, 332);
            this.podListGroupBox.Name = "podListGroupBox";
            this.podListGroupBox.Size = new System.Drawing.Size(294, 298);
            this.podListGroupBox.TabIndex = 8;
            this.podListGroupBox.TabStop = false;
            this.podListGroupBox.Text = "Select Pod to Display Information";
            // 
            // omniInfoGroupBox
            // 
            this.omniInfoGroupBox.Controls.Add(this.omniInfoTableLayoutPanel);
            this.omniInfoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniInfoGroupBox.Location = new System.Drawing.Point(303, 3);
            this.omniInfoGroupBox.Name = "omniInfoGroupBox";
            this.mainTableLayoutPanel.SetRowSpan(this.omniInfoGroupBox, 2);
            this.omniInfoGroupBox.Size = new System.Drawing.Size(576, 323);
            this.omniInfoGroupBox.TabIndex = 10;
            this.omniInfoGroupBox.TabStop = false;
            this.omniInfoGroupBox.Text = "Omni Information";
            // 
            // omniInfoTableLayoutPanel
            // 
            this.omniInfoTableLayoutPanel.ColumnCount = 4;
            this.omniInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.omniInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.omniInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.omniInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniSyncLifeDataLabel, 3, 8);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniDataRateDataLabel, 3, 7);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniDevChSelPolDataLabel, 3, 5);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniMaxReXmitDataLabel, 3, 4);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniTimeslotPerChannelDataLabel, 3, 3);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniTimeslotPeriodDataLabel, 3, 2);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniSyncLifeLabel, 2, 8);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniDataRateLabel, 2, 7);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniDevChSelPolLabel, 2, 5);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniMaxReXmitLabel, 2, 4);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniTimeslotPerChannelLabel, 2, 3);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniTimeslotPeriodLabel, 2, 2);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniBuildDateDataLabel, 1, 8);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniBuildDateLabel, 0, 8);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniSerialNumberDataLabel, 1, 2);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniSerialNumberLabel, 0, 2);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniStatusDataLabel, 1, 0);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniStatusLabel, 0, 0);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniGameModeDataLabel, 1, 11);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniGameModeLabel, 0, 11);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniOmniSelectionDataLabel, 1, 10);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniNameDataLabel, 1, 1);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniOmniSelectionLabel, 0, 10);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniNameLabel, 0, 1);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniRadioSiHWDataLabel, 3, 10);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniRadioSiFWDataLabel, 3, 9);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniRadioFWDataLabel, 1, 9);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniRadioSiHWLabel, 2, 10);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniRadioSiFWLabel, 2, 9);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniRadioFWLabel, 0, 9);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniMACAddressDataLabel, 1, 3);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniMACAddressLabel, 0, 3);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniBaseAddress1DataLabel, 1, 5);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniBaseAddress0DataLabel, 1, 4);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniBaseAddress1Label, 0, 5);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniBaseAddress0Label, 0, 4);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniChangeNameButton, 2, 1);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniOutputPowerLabel, 2, 6);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniOutputPowerDataLabel, 3, 6);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniHWLabel, 0, 6);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniHWDataLabel, 1, 6);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniFWLabel, 0, 7);
            this.omniInfoTableLayoutPanel.Controls.Add(this.omniFWDataLabel, 1, 7);
            this.omniInfoTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniInfoTableLayoutPanel.Location = new System.Drawing.Point(3, 18);
            this.omniInfoTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.omniInfoTableLayoutPanel.Name = "omniInfoTableLayoutPanel";
            this.omniInfoTableLayoutPanel.RowCount = 13;
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.omniInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.omniInfoTableLayoutPanel.Size = new System.Drawing.Size(570, 302);
            this.omniInfoTableLayoutPanel.TabIndex = 2;
            // 
            // omniSyncLifeDataLabel
            // 
            this.omniSyncLifeDataLabel.AutoSize = true;
            this.omniSyncLifeDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniSyncLifeDataLabel.Location = new System.Drawing.Point(414, 202);
            this.omniSyncLifeDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniSyncLifeDataLabel.Name = "omniSyncLifeDataLabel";
            this.omniSyncLifeDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniSyncLifeDataLabel.TabIndex = 58;
            this.omniSyncLifeDataLabel.Text = "Unknown";
            this.omniSyncLifeDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniDataRateDataLabel
            // 
            this.omniDataRateDataLabel.AutoSize = true;
            this.omniDataRateDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniDataRateDataLabel.Location = new System.Drawing.Point(414, 177);
            this.omniDataRateDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniDataRateDataLabel.Name = "omniDataRateDataLabel";
            this.omniDataRateDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniDataRateDataLabel.TabIndex = 57;
            this.omniDataRateDataLabel.Text = "Unknown";
            this.omniDataRateDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniDevChSelPolDataLabel
            // 
            this.omniDevChSelPolDataLabel.AutoSize = true;
            this.omniDevChSelPolDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniDevChSelPolDataLabel.Location = new System.Drawing.Point(414, 127);
            this.omniDevChSelPolDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniDevChSelPolDataLabel.Name = "omniDevChSelPolDataLabel";
            this.omniDevChSelPolDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniDevChSelPolDataLabel.TabIndex = 56;
            this.omniDevChSelPolDataLabel.Text = "Unknown";
            this.omniDevChSelPolDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniMaxReXmitDataLabel
            // 
            this.omniMaxReXmitDataLabel.AutoSize = true;
            this.omniMaxReXmitDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniMaxReXmitDataLabel.Location = new System.Drawing.Point(414, 102);
            this.omniMaxReXmitDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniMaxReXmitDataLabel.Name = "omniMaxReXmitDataLabel";
            this.omniMaxReXmitDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniMaxReXmitDataLabel.TabIndex = 55;
            this.omniMaxReXmitDataLabel.Text = "Unknown";
            this.omniMaxReXmitDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniTimeslotPerChannelDataLabel
            // 
            this.omniTimeslotPerChannelDataLabel.AutoSize = true;
            this.omniTimeslotPerChannelDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniTimeslotPerChannelDataLabel.Location = new System.Drawing.Point(414, 77);
            this.omniTimeslotPerChannelDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniTimeslotPerChannelDataLabel.Name = "omniTimeslotPerChannelDataLabel";
            this.omniTimeslotPerChannelDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniTimeslotPerChannelDataLabel.TabIndex = 54;
            this.omniTimeslotPerChannelDataLabel.Text = "Unknown";
            this.omniTimeslotPerChannelDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniTimeslotPeriodDataLabel
            // 
            this.omniTimeslotPeriodDataLabel.AutoSize = true;
            this.omniTimeslotPeriodDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniTimeslotPeriodDataLabel.Location = new System.Drawing.Point(414, 52);
            this.omniTimeslotPeriodDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniTimeslotPeriodDataLabel.Name = "omniTimeslotPeriodDataLabel";
            this.omniTimeslotPeriodDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniTimeslotPeriodDataLabel.TabIndex = 53;
            this.omniTimeslotPeriodDataLabel.Text = "Unknown";
            this.omniTimeslotPeriodDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniSyncLifeLabel
            // 
            this.omniSyncLifeLabel.AutoSize = true;
            this.omniSyncLifeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniSyncLifeLabel.Location = new System.Drawing.Point(289, 202);
            this.omniSyncLifeLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniSyncLifeLabel.Name = "omniSyncLifeLabel";
            this.omniSyncLifeLabel.Size = new System.Drawing.Size(117, 23);
            this.omniSyncLifeLabel.TabIndex = 52;
            this.omniSyncLifeLabel.Text = "Sync Life:";
            this.omniSyncLifeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniDataRateLabel
            // 
            this.omniDataRateLabel.AutoSize = true;
            this.omniDataRateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniDataRateLabel.Location = new System.Drawing.Point(289, 177);
            this.omniDataRateLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniDataRateLabel.Name = "omniDataRateLabel";
            this.omniDataRateLabel.Size = new System.Drawing.Size(117, 23);
            this.omniDataRateLabel.TabIndex = 51;
            this.omniDataRateLabel.Text = "Data Rate:";
            this.omniDataRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniDevChSelPolLabel
            // 
            this.omniDevChSelPolLabel.AutoSize = true;
            this.omniDevChSelPolLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniDevChSelPolLabel.Location = new System.Drawing.Point(289, 127);
            this.omniDevChSelPolLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniDevChSelPolLabel.Name = "omniDevChSelPolLabel";
            this.omniDevChSelPolLabel.Size = new System.Drawing.Size(117, 23);
            this.omniDevChSelPolLabel.TabIndex = 50;
            this.omniDevChSelPolLabel.Text = "DevChSelPol:";
            this.omniDevChSelPolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniMaxReXmitLabel
            // 
            this.omniMaxReXmitLabel.AutoSize = true;
            this.omniMaxReXmitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniMaxReXmitLabel.Location = new System.Drawing.Point(289, 102);
            this.omniMaxReXmitLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniMaxReXmitLabel.Name = "omniMaxReXmitLabel";
            this.omniMaxReXmitLabel.Size = new System.Drawing.Size(117, 23);
            this.omniMaxReXmitLabel.TabIndex = 49;
            this.omniMaxReXmitLabel.Text = "Max Re Xmit:";
            this.omniMaxReXmitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniTimeslotPerChannelLabel
            // 
            this.omniTimeslotPerChannelLabel.AutoSize = true;
            this.omniTimeslotPerChannelLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniTimeslotPerChannelLabel.Location = new System.Drawing.Point(289, 77);
            this.omniTimeslotPerChannelLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniTimeslotPerChannelLabel.Name = "omniTimeslotPerChannelLabel";
            this.omniTimeslotPerChannelLabel.Size = new System.Drawing.Size(117, 23);
            this.omniTimeslotPerChannelLabel.TabIndex = 48;
            this.omniTimeslotPerChannelLabel.Text = "Timeslot Per Ch:";
            this.omniTimeslotPerChannelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniTimeslotPeriodLabel
            // 
            this.omniTimeslotPeriodLabel.AutoSize = true;
            this.omniTimeslotPeriodLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniTimeslotPeriodLabel.Location = new System.Drawing.Point(289, 52);
            this.omniTimeslotPeriodLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniTimeslotPeriodLabel.Name = "omniTimeslotPeriodLabel";
            this.omniTimeslotPeriodLabel.Size = new System.Drawing.Size(117, 23);
            this.omniTimeslotPeriodLabel.TabIndex = 47;
            this.omniTimeslotPeriodLabel.Text = "Timeslot Period:";
            this.omniTimeslotPeriodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniBuildDateDataLabel
            // 
            this.omniBuildDateDataLabel.AutoSize = true;
            this.omniBuildDateDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniBuildDateDataLabel.Location = new System.Drawing.Point(129, 202);
            this.omniBuildDateDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniBuildDateDataLabel.Name = "omniBuildDateDataLabel";
            this.omniBuildDateDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniBuildDateDataLabel.TabIndex = 46;
            this.omniBuildDateDataLabel.Text = "Unknown";
            this.omniBuildDateDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniBuildDateLabel
            // 
            this.omniBuildDateLabel.AutoSize = true;
            this.omniBuildDateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniBuildDateLabel.Location = new System.Drawing.Point(4, 202);
            this.omniBuildDateLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniBuildDateLabel.Name = "omniBuildDateLabel";
            this.omniBuildDateLabel.Size = new System.Drawing.Size(117, 23);
            this.omniBuildDateLabel.TabIndex = 45;
            this.omniBuildDateLabel.Text = "Build Date:";
            this.omniBuildDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniSerialNumberDataLabel
            // 
            this.omniSerialNumberDataLabel.AutoSize = true;
            this.omniSerialNumberDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniSerialNumberDataLabel.Location = new System.Drawing.Point(129, 52);
            this.omniSerialNumberDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniSerialNumberDataLabel.Name = "omniSerialNumberDataLabel";
            this.omniSerialNumberDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniSerialNumberDataLabel.TabIndex = 44;
            this.omniSerialNumberDataLabel.Text = "Unknown";
            this.omniSerialNumberDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniSerialNumberLabel
            // 
            this.omniSerialNumberLabel.AutoSize = true;
            this.omniSerialNumberLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniSerialNumberLabel.Location = new System.Drawing.Point(4, 52);
            this.omniSerialNumberLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniSerialNumberLabel.Name = "omniSerialNumberLabel";
            this.omniSerialNumberLabel.Size = new System.Drawing.Size(117, 23);
            this.omniSerialNumberLabel.TabIndex = 43;
            this.omniSerialNumberLabel.Text = "Serial Number:";
            this.omniSerialNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniStatusDataLabel
            // 
            this.omniStatusDataLabel.AutoSize = true;
            this.omniInfoTableLayoutPanel.SetColumnSpan(this.omniStatusDataLabel, 3);
            this.omniStatusDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniStatusDataLabel.Location = new System.Drawing.Point(129, 1);
            this.omniStatusDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniStatusDataLabel.Name = "omniStatusDataLabel";
            this.omniStatusDataLabel.Size = new System.Drawing.Size(437, 23);
            this.omniStatusDataLabel.TabIndex = 42;
            this.omniStatusDataLabel.Text = "Disconnected";
            this.omniStatusDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniStatusLabel
            // 
            this.omniStatusLabel.AutoSize = true;
            this.omniStatusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniStatusLabel.Location = new System.Drawing.Point(4, 1);
            this.omniStatusLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniStatusLabel.Name = "omniStatusLabel";
            this.omniStatusLabel.Size = new System.Drawing.Size(117, 23);
            this.omniStatusLabel.TabIndex = 41;
            this.omniStatusLabel.Text = "Status:";
            this.omniStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniGameModeDataLabel
            // 
            this.omniGameModeDataLabel.AutoSize = true;
            this.omniInfoTableLayoutPanel.SetColumnSpan(this.omniGameModeDataLabel, 3);
            this.omniGameModeDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniGameModeDataLabel.Location = new System.Drawing.Point(129, 277);
            this.omniGameModeDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniGameModeDataLabel.Name = "omniGameModeDataLabel";
            this.omniGameModeDataLabel.Size = new System.Drawing.Size(437, 23);
            this.omniGameModeDataLabel.TabIndex = 40;
            this.omniGameModeDataLabel.Text = "Unknown";
            this.omniGameModeDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniGameModeLabel
            // 
            this.omniGameModeLabel.AutoSize = true;
            this.omniGameModeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniGameModeLabel.Location = new System.Drawing.Point(4, 277);
            this.omniGameModeLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniGameModeLabel.Name = "omniGameModeLabel";
            this.omniGameModeLabel.Size = new System.Drawing.Size(117, 23);
            this.omniGameModeLabel.TabIndex = 39;
            this.omniGameModeLabel.Text = "Game Mode:";
            this.omniGameModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniOmniSelectionDataLabel
            // 
            this.omniOmniSelectionDataLabel.AutoSize = true;
            this.omniOmniSelectionDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniOmniSelectionDataLabel.Location = new System.Drawing.Point(129, 252);
            this.omniOmniSelectionDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniOmniSelectionDataLabel.Name = "omniOmniSelectionDataLabel";
            this.omniOmniSelectionDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniOmniSelectionDataLabel.TabIndex = 23;
            this.omniOmniSelectionDataLabel.Text = "Unknown";
            this.omniOmniSelectionDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniNameDataLabel
            // 
            this.omniNameDataLabel.AutoSize = true;
            this.omniNameDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniNameDataLabel.Location = new System.Drawing.Point(129, 26);
            this.omniNameDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniNameDataLabel.Name = "omniNameDataLabel";
            this.omniNameDataLabel.Size = new System.Drawing.Size(152, 24);
            this.omniNameDataLabel.TabIndex = 22;
            this.omniNameDataLabel.Text = "Unknown";
            this.omniNameDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniOmniSelectionLabel
            // 
            this.omniOmniSelectionLabel.AutoSize = true;
            this.omniOmniSelectionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniOmniSelectionLabel.Location = new System.Drawing.Point(4, 252);
            this.omniOmniSelectionLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniOmniSelectionLabel.Name = "omniOmniSelectionLabel";
            this.omniOmniSelectionLabel.Size = new System.Drawing.Size(117, 23);
            this.omniOmniSelectionLabel.TabIndex = 21;
            this.omniOmniSelectionLabel.Text = "Omni Selection:";
            this.omniOmniSelectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniNameLabel
            // 
            this.omniNameLabel.AutoSize = true;
            this.omniNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniNameLabel.Location = new System.Drawing.Point(4, 26);
            this.omniNameLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniNameLabel.Name = "omniNameLabel";
            this.omniNameLabel.Size = new System.Drawing.Size(117, 24);
            this.omniNameLabel.TabIndex = 20;
            this.omniNameLabel.Text = "Name:";
            this.omniNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniRadioSiHWDataLabel
            // 
            this.omniRadioSiHWDataLabel.AutoSize = true;
            this.omniRadioSiHWDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniRadioSiHWDataLabel.Location = new System.Drawing.Point(414, 252);
            this.omniRadioSiHWDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniRadioSiHWDataLabel.Name = "omniRadioSiHWDataLabel";
            this.omniRadioSiHWDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniRadioSiHWDataLabel.TabIndex = 19;
            this.omniRadioSiHWDataLabel.Text = "Unknown";
            this.omniRadioSiHWDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniRadioSiFWDataLabel
            // 
            this.omniRadioSiFWDataLabel.AutoSize = true;
            this.omniRadioSiFWDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniRadioSiFWDataLabel.Location = new System.Drawing.Point(414, 227);
            this.omniRadioSiFWDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniRadioSiFWDataLabel.Name = "omniRadioSiFWDataLabel";
            this.omniRadioSiFWDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniRadioSiFWDataLabel.TabIndex = 18;
            this.omniRadioSiFWDataLabel.Text = "Unknown";
            this.omniRadioSiFWDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniRadioFWDataLabel
            // 
            this.omniRadioFWDataLabel.AutoSize = true;
            this.omniRadioFWDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniRadioFWDataLabel.Location = new System.Drawing.Point(129, 227);
            this.omniRadioFWDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniRadioFWDataLabel.Name = "omniRadioFWDataLabel";
            this.omniRadioFWDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniRadioFWDataLabel.TabIndex = 17;
            this.omniRadioFWDataLabel.Text = "Unknown";
            this.omniRadioFWDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniRadioSiHWLabel
            // 
            this.omniRadioSiHWLabel.AutoSize = true;
            this.omniRadioSiHWLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniRadioSiHWLabel.Location = new System.Drawing.Point(289, 252);
            this.omniRadioSiHWLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniRadioSiHWLabel.Name = "omniRadioSiHWLabel";
            this.omniRadioSiHWLabel.Size = new System.Drawing.Size(117, 23);
            this.omniRadioSiHWLabel.TabIndex = 16;
            this.omniRadioSiHWLabel.Text = "Radio Si HW:";
            this.omniRadioSiHWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniRadioSiFWLabel
            // 
            this.omniRadioSiFWLabel.AutoSize = true;
            this.omniRadioSiFWLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniRadioSiFWLabel.Location = new System.Drawing.Point(289, 227);
            this.omniRadioSiFWLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniRadioSiFWLabel.Name = "omniRadioSiFWLabel";
            this.omniRadioSiFWLabel.Size = new System.Drawing.Size(117, 23);
            this.omniRadioSiFWLabel.TabIndex = 15;
            this.omniRadioSiFWLabel.Text = "Radio Si FW:";
            this.omniRadioSiFWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniRadioFWLabel
            // 
            this.omniRadioFWLabel.AutoSize = true;
            this.omniRadioFWLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniRadioFWLabel.Location = new System.Drawing.Point(4, 227);
            this.omniRadioFWLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniRadioFWLabel.Name = "omniRadioFWLabel";
            this.omniRadioFWLabel.Size = new System.Drawing.Size(117, 23);
            this.omniRadioFWLabel.TabIndex = 14;
            this.omniRadioFWLabel.Text = "Radio FW:";
            this.omniRadioFWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniMACAddressDataLabel
            // 
            this.omniMACAddressDataLabel.AutoSize = true;
            this.omniMACAddressDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniMACAddressDataLabel.Location = new System.Drawing.Point(129, 77);
            this.omniMACAddressDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniMACAddressDataLabel.Name = "omniMACAddressDataLabel";
            this.omniMACAddressDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniMACAddressDataLabel.TabIndex = 13;
            this.omniMACAddressDataLabel.Text = "Unknown";
            this.omniMACAddressDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniMACAddressLabel
            // 
            this.omniMACAddressLabel.AutoSize = true;
            this.omniMACAddressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniMACAddressLabel.Location = new System.Drawing.Point(4, 77);
            this.omniMACAddressLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniMACAddressLabel.Name = "omniMACAddressLabel";
            this.omniMACAddressLabel.Size = new System.Drawing.Size(117, 23);
            this.omniMACAddressLabel.TabIndex = 12;
            this.omniMACAddressLabel.Text = "MAC Address:";
            this.omniMACAddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniBaseAddress1DataLabel
            // 
            this.omniBaseAddress1DataLabel.AutoSize = true;
            this.omniBaseAddress1DataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniBaseAddress1DataLabel.Location = new System.Drawing.Point(129, 127);
            this.omniBaseAddress1DataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniBaseAddress1DataLabel.Name = "omniBaseAddress1DataLabel";
            this.omniBaseAddress1DataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniBaseAddress1DataLabel.TabIndex = 11;
            this.omniBaseAddress1DataLabel.Text = "Unknown";
            this.omniBaseAddress1DataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniBaseAddress0DataLabel
            // 
            this.omniBaseAddress0DataLabel.AutoSize = true;
            this.omniBaseAddress0DataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniBaseAddress0DataLabel.Location = new System.Drawing.Point(129, 102);
            this.omniBaseAddress0DataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniBaseAddress0DataLabel.Name = "omniBaseAddress0DataLabel";
            this.omniBaseAddress0DataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniBaseAddress0DataLabel.TabIndex = 10;
            this.omniBaseAddress0DataLabel.Text = "Unknown";
            this.omniBaseAddress0DataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniBaseAddress1Label
            // 
            this.omniBaseAddress1Label.AutoSize = true;
            this.omniBaseAddress1Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniBaseAddress1Label.Location = new System.Drawing.Point(4, 127);
            this.omniBaseAddress1Label.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniBaseAddress1Label.Name = "omniBaseAddress1Label";
            this.omniBaseAddress1Label.Size = new System.Drawing.Size(117, 23);
            this.omniBaseAddress1Label.TabIndex = 9;
            this.omniBaseAddress1Label.Text = "Base Address 1:";
            this.omniBaseAddress1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniBaseAddress0Label
            // 
            this.omniBaseAddress0Label.AutoSize = true;
            this.omniBaseAddress0Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniBaseAddress0Label.Location = new System.Drawing.Point(4, 102);
            this.omniBaseAddress0Label.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniBaseAddress0Label.Name = "omniBaseAddress0Label";
            this.omniBaseAddress0Label.Size = new System.Drawing.Size(117, 23);
            this.omniBaseAddress0Label.TabIndex = 8;
            this.omniBaseAddress0Label.Text = "Base Address 0:";
            this.omniBaseAddress0Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniChangeNameButton
            // 
            this.omniInfoTableLayoutPanel.SetColumnSpan(this.omniChangeNameButton, 2);
            this.omniChangeNameButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniChangeNameButton.Location = new System.Drawing.Point(285, 25);
            this.omniChangeNameButton.Margin = new System.Windows.Forms.Padding(0);
            this.omniChangeNameButton.Name = "omniChangeNameButton";
            this.omniChangeNameButton.Size = new System.Drawing.Size(285, 26);
            this.omniChangeNameButton.TabIndex = 3;
            this.omniChangeNameButton.Text = "Change Name";
            this.omniChangeNameButton.UseVisualStyleBackColor = true;
            this.omniChangeNameButton.Click += new System.EventHandler(this.omniChangeNameButton_Click);
            // 
            // omniOutputPowerLabel
            // 
            this.omniOutputPowerLabel.AutoSize = true;
            this.omniOutputPowerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniOutputPowerLabel.Location = new System.Drawing.Point(289, 152);
            this.omniOutputPowerLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniOutputPowerLabel.Name = "omniOutputPowerLabel";
            this.omniOutputPowerLabel.Size = new System.Drawing.Size(117, 23);
            this.omniOutputPowerLabel.TabIndex = 29;
            this.omniOutputPowerLabel.Text = "Output Power:";
            this.omniOutputPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniOutputPowerDataLabel
            // 
            this.omniOutputPowerDataLabel.AutoSize = true;
            this.omniOutputPowerDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniOutputPowerDataLabel.Location = new System.Drawing.Point(414, 152);
            this.omniOutputPowerDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniOutputPowerDataLabel.Name = "omniOutputPowerDataLabel";
            this.omniOutputPowerDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniOutputPowerDataLabel.TabIndex = 36;
            this.omniOutputPowerDataLabel.Text = "Unknown";
            this.omniOutputPowerDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniHWLabel
            // 
            this.omniHWLabel.AutoSize = true;
            this.omniHWLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniHWLabel.Location = new System.Drawing.Point(4, 152);
            this.omniHWLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniHWLabel.Name = "omniHWLabel";
            this.omniHWLabel.Size = new System.Drawing.Size(117, 23);
            this.omniHWLabel.TabIndex = 0;
            this.omniHWLabel.Text = "Hardware:";
            this.omniHWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniHWDataLabel
            // 
            this.omniHWDataLabel.AutoSize = true;
            this.omniHWDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniHWDataLabel.Location = new System.Drawing.Point(129, 152);
            this.omniHWDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniHWDataLabel.Name = "omniHWDataLabel";
            this.omniHWDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniHWDataLabel.TabIndex = 3;
            this.omniHWDataLabel.Text = "Unknown";
            this.omniHWDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniFWLabel
            // 
            this.omniFWLabel.AutoSize = true;
            this.omniFWLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniFWLabel.Location = new System.Drawing.Point(4, 177);
            this.omniFWLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniFWLabel.Name = "omniFWLabel";
            this.omniFWLabel.Size = new System.Drawing.Size(117, 23);
            this.omniFWLabel.TabIndex = 1;
            this.omniFWLabel.Text = "Firmware:";
            this.omniFWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniFWDataLabel
            // 
            this.omniFWDataLabel.AutoSize = true;
            this.omniFWDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniFWDataLabel.Location = new System.Drawing.Point(129, 177);
            this.omniFWDataLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.omniFWDataLabel.Name = "omniFWDataLabel";
            this.omniFWDataLabel.Size = new System.Drawing.Size(152, 23);
            this.omniFWDataLabel.TabIndex = 4;
            this.omniFWDataLabel.Text = "Unknown";
            this.omniFWDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniLogoPictureBox
            // 
            this.omniLogoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniLogoPictureBox.Location = new System.Drawing.Point(4, 4);
            this.omniLogoPictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.omniLogoPictureBox.Name = "omniLogoPictureBox";
            this.omniLogoPictureBox.Size = new System.Drawing.Size(292, 258);
            this.omniLogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.omniLogoPictureBox.TabIndex = 7;
            this.omniLogoPictureBox.TabStop = false;
            // 
            // omniSelectionGroupBox
            // 
            this.omniSelectionGroupBox.Controls.Add(this.omniSelectionTableLayoutPanel);
            this.omniSelectionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniSelectionGroupBox.Location = new System.Drawing.Point(3, 269);
            this.omniSelectionGroupBox.Name = "omniSelectionGroupBox";
            this.omniSelectionGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.omniSelectionGroupBox.Size = new System.Drawing.Size(294, 57);
            this.omniSelectionGroupBox.TabIndex = 9;
            this.omniSelectionGroupBox.TabStop = false;
            this.omniSelectionGroupBox.Text = "Omni Selection";
            // 
            // omniSelectionTableLayoutPanel
            // 
            this.omniSelectionTableLayoutPanel.ColumnCount = 2;
            this.omniSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.omniSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.omniSelectionTableLayoutPanel.Controls.Add(this.omniSelectionSetButton, 1, 0);
            this.omniSelectionTableLayoutPanel.Controls.Add(this.omniSelectionNumericUpDown, 0, 0);
            this.omniSelectionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniSelectionTableLayoutPanel.Location = new System.Drawing.Point(4, 19);
            this.omniSelectionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
            this.omniSelectionTableLayoutPanel.Name = "omniSelectionTableLayoutPanel";
            this.omniSelectionTableLayoutPanel.RowCount = 1;
            this.omniSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.omniSelectionTableLayoutPanel.Size = new System.Drawing.Size(286, 34);
            this.omniSelectionTableLayoutPanel.TabIndex = 0;
            // 
            // omniSelectionSetButton
            // 
            this.omniSelectionSetButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniSelectionSetButton.Location = new System.Drawing.Point(190, 4);
            this.omniSelectionSetButton.Margin = new System.Windows.Forms.Padding(4);
            this.omniSelectionSetButton.Name = "omniSelectionSetButton";
            this.omniSelectionSetButton.Size = new System.Drawing.Size(92, 26);
            this.omniSelectionSetButton.TabIndex = 2;
            this.omniSelectionSetButton.Text = "Set";
            this.omniSelectionSetButton.UseVisualStyleBackColor = true;
            this.omniSelectionSetButton.Click += new System.EventHandler(this.omniSelectionSetButton_Click);
            // 
            // omniSelectionNumericUpDown
            // 
            this.omniSelectionNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.omniSelectionNumericUpDown.Location = new System.Drawing.Point(3, 6);
            this.omniSelectionNumericUpDown.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.omniSelectionNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.omniSelectionNumericUpDown.Name = "omniSelectionNumericUpDown";
            this.omniSelectionNumericUpDown.Size = new System.Drawing.Size(180, 22);
            this.omniSelectionNumericUpDown.TabIndex = 1;
            this.omniSelectionNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // AdvancedInformationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(882, 635);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "AdvancedInformationForm";
            this.Text = "Advanced Information";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvancedInfoForm_FormClosing);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.podInfoGroupBox.ResumeLayout(false);
            this.podInfoTableLayoutPanel.ResumeLayout(false);
            this.podInfoTableLayoutPanel.PerformLayout();
            this.omniInfoGroupBox.ResumeLayout(false);
            this.omniInfoTableLayoutPanel.ResumeLayout(false);
            this.omniInfoTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.omniLogoPictureBox)).EndInit();
            this.omniSelectionGroupBox.ResumeLayout(false);
            this.omniSelectionTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.omniSelectionNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
