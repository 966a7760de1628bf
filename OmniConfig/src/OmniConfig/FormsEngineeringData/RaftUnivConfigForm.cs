/*
 * Lets an engineer read and set the eight radio settings of the Omni or of the wired pods, one
 * setting at a time. InitializeComponent builds one row per setting from parallel arrays. Each
 * row's Set button carries its row index in Tag, and setButton_Click maps that index to the
 * matching Omni or pod setter; only the Omni setters take the chosen radio. ShowCurrentValues
 * refills the Current column at start, when the device choice changes, and on every Omni or pod
 * info event. The handlers are removed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OmniCommon;
using OmniEngine;

namespace OmniConfig.FormsEngineeringData
{
    /// <summary>
    /// Engineering tool for the radio (Raft Univ protocol) settings of the Omni or of the wired
    /// pods. Each setting has its own Set button that sends only that value; the Current column
    /// follows the device data the engine reports.
    /// </summary>
    public class RaftUnivConfigForm : CustomForm
    {
        /// <summary>
        /// The row count. It must equal the length of the captions and inputs arrays in
        /// InitializeComponent, the length of both values arrays in ShowCurrentValues, and the Tag
        /// cases 0 to 7 in setButton_Click.
        /// </summary>
        private const int SettingCount = 8;

        private OmniAPI omniAPI;
        /// <summary>
        /// Supplies display text for policy, power and data rate, used both for the Current labels
        /// and for the combo box items.
        /// </summary>
        private RaftUnivProtocolText raftUnivProtocolText = new RaftUnivProtocolText();

        private TableLayoutPanel mainTableLayoutPanel;
        private ComboBox deviceComboBox;
        private ComboBox radioComboBox;
        private NumericUpDown omniSelectionNumericUpDown;
        private NumericUpDown timeSlotPeriodNumericUpDown;
        private NumericUpDown timeSlotPerChannelNumericUpDown;
        private NumericUpDown maxReTransmitNumericUpDown;
        private ComboBox devChSelPolComboBox;
        private ComboBox outputPowerComboBox;
        private ComboBox dataRateComboBox;
        private NumericUpDown syncLifeNumericUpDown;
        /// <summary>
        /// One label per setting, indexed like the rows; ShowCurrentValues rewrites them all on
        /// each refresh.
        /// </summary>
        private Label[] currentLabels = new Label[SettingCount];

        private System.ComponentModel.IContainer components = null;

        internal RaftUnivConfigForm(OmniAPI api)
        {
            omniAPI = api;

            InitializeComponent();
            // The engine's own default radio for the Omni setters.
            radioComboBox.SelectedItem = RadioNumber.RadioNumber_1;

            // The FormClosing handler removes both subscriptions, so the engine stops calling into
            // this form once it closes.
            omniAPI.OmniInfoEvents += HandleOmniInfoEvents;
            omniAPI.PodInfoEvents += HandlePodInfoEvents;
            // Shows what the engine already holds rather than waiting for the next report.
            ShowCurrentValues();
        }

        private void HandleOmniInfoEvents(CompleteOmniData data)
        {
            ShowCurrentValues();
        }

        private void HandlePodInfoEvents(List<CompletePodData> data)
        {
            ShowCurrentValues();
        }

        /// <summary>
        /// Shows the settings of the Omni, or of the first wired pod; "Unknown" when there is none.
        /// </summary>
        private void ShowCurrentValues()
        {
            // The events can be raised off the UI thread. BeginInvoke queues the same call on the
            // UI thread without blocking the caller, and the return stops the off-thread run from
            // touching the labels.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ShowCurrentValues));
                return;
            }

            // All eight slots start as "Unknown" and keep that text when there is no Omni data or
            // no wired pod.
            string[] values = new string[SettingCount];
            for (int i = 0; i < SettingCount; i++)
                values[i] = "Unknown";

            if ((RaftConfigDeviceTypes)deviceComboBox.SelectedItem == RaftConfigDeviceTypes.Omni)
            {
                CompleteOmniData omni = omniAPI.GetOmniData();
                // The order must match the rows: selection, period, slots per channel, retransmit,
                // policy, power, data rate, sync life.
                if (omni != null)
                    values = new string[] { omni.OmniSelection, omni.TimeSlotPeriod, omni.TimeSlotPerChannel, omni.MaxReTransmit,
                        raftUnivProtocolText.GetDevChSelPolText(omni.DeviceChannelSelectionPolicy), raftUnivProtocolText.GetPowerText(omni.OutputPower),
                        raftUnivProtocolText.GetDataRateText(omni.DataRate), omni.SyncLife };
            }
            else
            {
                List<CompletePodData> pods = omniAPI.GetWiredPodData();
                // Only the first wired pod's values are shown, even when more pods are wired.
                if (pods != null && pods.Count > 0)
                    values = new string[] { pods[0].OmniSelection, pods[0].TimeSlotPeriod, pods[0].TimeSlotPerChannel, pods[0].MaxReTransmit,
                        raftUnivProtocolText.GetDevChSelPolText(pods[0].DeviceChannelSelectionPolicy), raftUnivProtocolText.GetPowerText(pods[0].OutputPower),
                        raftUnivProtocolText.GetDataRateText(pods[0].DataRate), pods[0].SyncLife };
            }

            // Writes each value into the label of the same row.
            for (int i = 0; i < SettingCount; i++)
                UpdateLabel(currentLabels[i], values[i]);
        }

        private void deviceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The pods have a single radio, so the radio choice applies to the Omni only.
            radioComboBox.Enabled = (RaftConfigDeviceTypes)deviceComboBox.SelectedItem == RaftConfigDeviceTypes.Omni;
            // Refills the Current column for the newly chosen device.
            ShowCurrentValues();
        }

        /// <summary>
        /// The button's Tag is the row of the setting it sends.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            // Both combo boxes are DropDownLists with an item selected at creation, so neither
            // SelectedItem is null here.
            bool omni = (RaftConfigDeviceTypes)deviceComboBox.SelectedItem == RaftConfigDeviceTypes.Omni;
            RadioNumber radio = (RadioNumber)radioComboBox.SelectedItem;

            // Tag holds the boxed int row index set in InitializeComponent, so the unboxing cast
            // matches. A Tag outside 0 to 7 sends nothing.
            switch ((int)((Button)sender).Tag)
            {
                case 0:
                    // The numeric boxes hold decimals and the casts truncate to int. Each box's
                    // Maximum keeps its value within a byte or a ushort.
                    if (omni) omniAPI.SetOmniSelector((int)omniSelectionNumericUpDown.Value, radio);
                    else omniAPI.SetPodOmniSelector((int)omniSelectionNumericUpDown.Value);
                    break;
                case 1:
                    if (omni) omniAPI.SetOmniTimeSlotPeriod((int)timeSlotPeriodNumericUpDown.Value, radio);
                    else omniAPI.SetPodTimeSlotPeriod((int)timeSlotPeriodNumericUpDown.Value);
                    break;
                case 2:
                    if (omni) omniAPI.SetOmniTimeSlotPerChannel((int)timeSlotPerChannelNumericUpDown.Value, radio);
                    else omniAPI.SetPodTimeSlotPerChannel((int)timeSlotPerChannelNumericUpDown.Value);
                    break;
                case 3:
                    if (omni) omniAPI.SetOmniMaxReTransmit((int)maxReTransmitNumericUpDown.Value, radio);
                    else omniAPI.SetPodMaxReTransmit((int)maxReTransmitNumericUpDown.Value);
                    break;
                case 4:
                    // The items were added from Enum.GetValues as boxed enum values, so
                    // SelectedItem unboxes straight to the enum.
                    if (omni) omniAPI.SetOmniDeviceChannelSelectionPolicy((nrf_raft_device_channel_selection_policy_t)devChSelPolComboBox.SelectedItem, radio);
                    else omniAPI.SetPodDeviceChannelSelectionPolicy((nrf_raft_device_channel_selection_policy_t)devChSelPolComboBox.SelectedItem);
                    break;
                case 5:
                    if (omni) omniAPI.SetOmniOutputPower((nrf_raft_tx_power_t)outputPowerComboBox.SelectedItem, radio);
                    else omniAPI.SetPodOutputPower((nrf_raft_tx_power_t)outputPowerComboBox.SelectedItem);
                    break;
                case 6:
                    if (omni) omniAPI.SetOmniDataRate((nrf_raft_datarate_t)dataRateComboBox.SelectedItem, radio);
                    else omniAPI.SetPodDataRate((nrf_raft_datarate_t)dataRateComboBox.SelectedItem);
                    break;
                case 7:
                    if (omni) omniAPI.SetOmniSyncLife((int)syncLifeNumericUpDown.Value, radio);
                    else omniAPI.SetPodSyncLife((int)syncLifeNumericUpDown.Value);
                    break;
            }
        }

        private void RaftUnivConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            omniAPI.OmniInfoEvents -= HandleOmniInfoEvents;
            omniAPI.PodInfoEvents -= HandlePodInfoEvents;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a drop-down of every value of enumType, with the first one selected. When text is
        /// given, the Format handler shows text applied to the member name, while SelectedItem
        /// stays the enum value. For example, the power item nrf_raft_tx_power__0_dbm is displayed
        /// as GetPowerText("nrf_raft_tx_power__0_dbm").
        /// </summary>
        private static ComboBox EnumComboBox(Type enumType, Func<string, string> text)
        {
            ComboBox box = new ComboBox() { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
            foreach (object value in Enum.GetValues(enumType))
                box.Items.Add(value);
            box.SelectedIndex = 0;
            // FormattingEnabled, set above, is what makes the ComboBox raise Format for each item.
            if (text != null)
                box.Format += (sender, e) => { e.Value = text(e.ListItem.ToString()); };
            return box;
        }

        /// <summary>
        /// A box for a value sent in one byte, or in two.
        /// </summary>
        private static NumericUpDown Number(int maximum)
        {
            // Minimum stays at its default of 0, so values run from 0 to maximum: 255 for the byte
            // settings and 65535 for time slot period and sync life.
            return new NumericUpDown() { Dock = DockStyle.Fill, Maximum = maximum };
        }

        private static Label Caption(string text)
        {
            return new Label() { Text = text, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        }

        /// <summary>
        /// Row 0 holds the device, row 1 the Omni radio and row 2 the Current/New headings. Setting
        /// i sits in row i + 3, with caption, current label, input and Set button in columns 0 to
        /// 3, which is why there are SettingCount + 3 rows. The device SelectedIndexChanged handler
        /// is attached only after EnumComboBox has already selected index 0, so it does not fire
        /// before the labels exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.deviceComboBox = EnumComboBox(typeof(RaftConfigDeviceTypes), null);
            this.radioComboBox = EnumComboBox(typeof(RadioNumber), null);
            this.omniSelectionNumericUpDown = Number(byte.MaxValue);
            this.timeSlotPeriodNumericUpDown = Number(ushort.MaxValue);
            this.timeSlotPerChannelNumericUpDown = Number(byte.MaxValue);
            this.maxReTransmitNumericUpDown = Number(byte.MaxValue);
            this.devChSelPolComboBox = EnumComboBox(typeof(nrf_raft_device_channel_selection_policy_t), raftUnivProtocolText.GetDevChSelPolText);
            this.outputPowerComboBox = EnumComboBox(typeof(nrf_raft_tx_power_t), raftUnivProtocolText.GetPowerText);
            this.dataRateComboBox = EnumComboBox(typeof(nrf_raft_datarate_t), raftUnivProtocolText.GetDataRateText);
            this.syncLifeNumericUpDown = Number(ushort.MaxValue);
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel: device and radio on top, then one row per setting
            // 
            string[] captions = { "Omni Selection", "Time Slot Period", "Time Slot Per Channel", "Max Re-Transmit",
                                  "Device Channel Selection Policy", "Output Power", "Data Rate", "Sync Life" };
            Control[] inputs = { this.omniSelectionNumericUpDown, this.timeSlotPeriodNumericUpDown, this.timeSlotPerChannelNumericUpDown, this.maxReTransmitNumericUpDown,
                                 this.devChSelPolComboBox, this.outputPowerComboBox, this.dataRateComboBox, this.syncLifeNumericUpDown };
            this.mainTableLayoutPanel.ColumnCount = 4;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.mainTableLayoutPanel.RowCount = SettingCount + 3;
            for (int i = 0; i < SettingCount + 3; i++)
                this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.mainTableLayoutPanel.Controls.Add(Caption("Device"), 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.deviceComboBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(Caption("Omni Radio"), 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.radioComboBox, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(Caption("Current"), 1, 2);
            this.mainTableLayoutPanel.Controls.Add(Caption("New"), 2, 2);
            for (int i = 0; i < SettingCount; i++)
            {
                Button setButton = new Button() { Text = "Set", Dock = DockStyle.Fill, Tag = i };
                setButton.Click += new EventHandler(this.setButton_Click);
                this.currentLabels[i] = Caption("Unknown");
                this.mainTableLayoutPanel.Controls.Add(Caption(captions[i]), 0, i + 3);
                this.mainTableLayoutPanel.Controls.Add(this.currentLabels[i], 1, i + 3);
                this.mainTableLayoutPanel.Controls.Add(inputs[i], 2, i + 3);
                this.mainTableLayoutPanel.Controls.Add(setButton, 3, i + 3);
            }
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.deviceComboBox.SelectedIndexChanged += new EventHandler(this.deviceComboBox_SelectedIndexChanged);
            // 
            // RaftUnivConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(700, 460);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "RaftUnivConfigForm";
            this.Text = "Raft Univ Config";
            this.FormClosing += new FormClosingEventHandler(this.RaftUnivConfigForm_FormClosing);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
