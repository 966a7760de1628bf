using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace OmniConfig.FormsEngineeringData
{
    partial class StreamingDataForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the three tabs: serial port data (index 0), HID data (index 1) and processed
        /// inputs (index 2); ChangeTabIndex starts the tracker that belongs to each index. The
        /// serial charts get their areas and series in the constructor; the HID charts get them
        /// here, with the same ranges.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            // Serial port tab
            this.serialPortMainTableLayoutPanel = Grid(1, new float[] { 45F, 55F },
                this.serialPortMotionDataGroupBox = Group("Motion Data",
                    this.serialPortMainMotionDataTableLayoutPanel = Grid(5, null,
                        this.serialPortMotionDataSelectorGroupBox = Group("Selection",
                            this.serialPortMotionDataSelectorTableLayoutPanel = Grid(1, null,
                                this.serialPortMotionDataTimeStampCheckBox = Check("Time Stamp"),
                                this.serialPortMotionDataStepCountCheckBox = Check("Step Count"),
                                this.serialPortMotionDataRingAngleCheckBox = Check("Ring Angle"),
                                this.serialPortMotionDataRingDeltaCheckBox = Check("Ring Delta"),
                                this.serialPortMotionDataGamePadDataCheckBox = Check("Game Pad Data"),
                                this.serialPortMotionDataGunButtonDataCheckBox = Check("Gun Button Data"),
                                this.serialPortMotionDataStepTriggerCheckBox = Check("Step Trigger"),
                                this.serialPortSetMotionDataButton = Command("Set", this.serialPortSetMotionDataButton_Click))),
                        this.serialPortMotionDataDataGroupBox = Group("Data",
                            this.serialPortMotionDataTableLayoutPanel = Grid(2, null,
                                this.serialPortMotionDataTimeStampLabel = Caption("Time Stamp"), this.serialPortMotionDataTimeStampTextBox = Value(),
                                this.serialPortMotionDataStepCountLabel = Caption("Step Count"), this.serialPortMotionDataStepCountTextBox = Value(),
                                this.serialPortMotionDataRingAngleLabel = Caption("Ring Angle"), this.serialPortMotionDataRingAngleTextBox = Value(),
                                this.serialPortMotionDataRingDeltaLabel = Caption("Ring Delta"), this.serialPortMotionDataRingDeltaTextBox = Value(),
                                this.serialPortMotionDataGamePadDataLabel = Caption("Game Pad Data"), this.serialPortMotionDataGamePadDataTextBox = Value(),
                                this.serialPortMotionDataGunButtonDataLabel = Caption("Gun Button Data"), this.serialPortMotionDataGunButtonDataTextBox = Value(),
                                this.serialPortMotionDataStepTriggerLabel = Caption("Step Trigger"), this.serialPortMotionDataStepTriggerTextBox = Value(),
                                this.serialPortMotionDataUIDropsLabel = Caption("UI Drops"), this.serialPortMotionDataUIDropsTextBox = Value())),
                        this.serialPortGamePadDataGroupBox = Group("Game Pad", this.serialPortGamePadDataPictureBox = Picture(null)),
                        this.serialPortStepTriggerGroupBox = Group("Step Trigger", this.serialPortStepTriggerChart = new Chart()),
                        this.serialPortRingInformationGroupBox = Group("Ring", this.serialPortRingInformationPictureBox = Picture(null)))),
                this.serialPortRawDataGroupBox = Group("Raw Data",
                    this.serialPortRawDataTableLayoutPanel = Grid(4, null,
                        this.serialPortRawDataSelectionGroupBox = Group("Selection",
                            this.serialPortRawDataSelectionTableLayoutPanel = Grid(2, null,
                                this.serialPortRawDataTimeStampCheckBox = Check("Time Stamp"), this.serialPortRawDataQuaternionCheckBox = Check("Quaternion"),
                                this.serialPortRawDataAccelerometerCheckBox = Check("Accelerometer"), this.serialPortRawDataGyroscopeCheckBox = Check("Gyroscope"),
                                this.serialPortRawDataFrameNumberCheckBox = Check("Frame Number"), new Label(),
                                this.serialPortRawDataPodCountLabel = Caption("Pod Count"), this.serialPortPodCountNumericUpDown = PodCount(),
                                new Label(), this.serialPortSetRawDataButton = Command("Set", this.serialPortSetRawDataButton_Click))),
                        this.serialPortPod1RawDataGroupBox = Group("Pod 1",
                            this.serialPortPod1RawDataTableLayoutPanel = Grid(2, null,
                                this.serialPortPod1Quat0Label = Caption("Quat 0"), this.serialPortPod1Quat0TextBox = Value(),
                                this.serialPortPod1Quat1Label = Caption("Quat 1"), this.serialPortPod1Quat1TextBox = Value(),
                                this.serialPortPod1Quat2Label = Caption("Quat 2"), this.serialPortPod1Quat2TextBox = Value(),
                                this.serialPortPod1Quat3Label = Caption("Quat 3"), this.serialPortPod1Quat3TextBox = Value(),
                                this.serialPortPod1FrameLabel = Caption("Frame"), this.serialPortPod1FrameTextBox = Value(),
                                this.serialPortPod1RadioDropsLabel = Caption("Radio Drops"), this.serialPortPod1RadioDropsTextBox = Value(),
                                this.serialPortRawDataUIDropsLabel = Caption("UI Drops"), this.serialPortRawDataUIDropsTextBox = Value())),
                        this.serialPortPod1AccelerometerGroupBox = Group("Pod 1 Accelerometer", this.serialPortPod1AccelChart = new Chart()),
                        this.serialPortPod1GyroscopeGroupBox = Group("Pod 1 Gyroscope", this.serialPortPod1GyroscopeChart = new Chart()),
                        new Label(),
                        this.serialPortPod2RawDataGroupBox = Group("Pod 2",
                            this.serialPortPod2RawDataTableLayoutPanel = Grid(2, null,
                                this.serialPortPod2Quat0Label = Caption("Quat 0"), this.serialPortPod2Quat0TextBox = Value(),
                                this.serialPortPod2Quat1Label = Caption("Quat 1"), this.serialPortPod2Quat1TextBox = Value(),
                                this.serialPortPod2Quat2Label = Caption("Quat 2"), this.serialPortPod2Quat2TextBox = Value(),
                                this.serialPortPod2Quat3Label = Caption("Quat 3"), this.serialPortPod2Quat3TextBox = Value(),
                                this.serialPortPod2FrameLabel = Caption("Frame"), this.serialPortPod2FrameTextBox = Value(),
                                this.serialPortPod2RadioDropsLabel = Caption("Radio Drops"), this.serialPortPod2RadioDropsTextBox = Value(),
                                this.serialPortTotalMessagesLabel = Caption("Total Messages"), this.serialPortTotalMessagesTextBox = Value())),
                        this.serialPortPod2AccelGroupBox = Group("Pod 2 Accelerometer", this.serialPortPod2AccelChart = new Chart()),
                        this.serialPortPod2GyroGroupBox = Group("Pod 2 Gyroscope", this.serialPortPod2GyroscopeChart = new Chart()))));
            this.serialPortTabPage = Page("Serial Port", this.serialPortMainTableLayoutPanel);

            // HID tab
            this.hidMainTableLayoutPanel = Grid(1, new float[] { 45F, 55F },
                this.hidMotionDataGroupBox = Group("Motion Data",
                    this.hidMainMotionDataTableLayoutPanel = Grid(5, null,
                        this.hidMotionDataSelectorGroupBox = Group("Selection",
                            this.hidMotionDataSelectorTableLayoutPanel = Grid(1, null,
                                this.hidMotionDataTimeStampCheckBox = Check("Time Stamp"),
                                this.hidMotionDataStepCountCheckBox = Check("Step Count"),
                                this.hidMotionDataRingAngleCheckBox = Check("Ring Angle"),
                                this.hidMotionDataRingDeltaCheckBox = Check("Ring Delta"),
                                this.hidMotionDataGamePadDataCheckBox = Check("Game Pad Data"),
                                this.hidMotionDataGunButtonDataCheckBox = Check("Gun Button Data"),
                                this.hidMotionDataStepTriggerCheckBox = Check("Step Trigger"),
                                this.hidSetMotionDataButton = Command("Set", this.hidSetMotionDataButton_Click))),
                        this.hidMotionDataDataGroupBox = Group("Data",
                            this.hidMotionDataTableLayoutPanel = Grid(2, null,
                                this.hidMotionDataTimstampLabel = Caption("Time Stamp"), this.hidMotionDataTimeStampTextBox = Value(),
                                this.hidMotionDataStepCountLabel = Caption("Step Count"), this.hidMotionDataStepCountTextBox = Value(),
                                this.hidMotionDataRingAngleLabel = Caption("Ring Angle"), this.hidMotionDataRingAngleTextBox = Value(),
                                this.hidMotionDataRingDeltaLabel = Caption("Ring Delta"), this.hidMotionDataRingDeltaTextBox = Value(),
                                this.hidMotionDataGamePadDataLabel = Caption("Game Pad Data"), this.hidMotionDataGamePadDataTextBox = Value(),
                                this.hidMotionDataGunButtonDataLabel = Caption("Gun Button Data"), this.hidMotionDataGunButtonDataTextBox = Value(),
                                this.hidMotionDataStepTriggerLabel = Caption("Step Trigger"), this.hidMotionDataStepTriggerTextBox = Value(),
                                this.hidMotionDataUIDropsLabel = Caption("UI Drops"), this.hidMotionDataUIDropsTextBox = Value())),
                        this.hidGamePadDataGroupBox = Group("Game Pad", this.hidGamePadDataPictureBox = Picture(null)),
                        this.hidStepTriggerGroupBox = Group("Step Trigger", this.hidStepTriggerChart = new Chart()),
                        this.hidRingInformationGroupBox = Group("Ring", this.hidRingInformationPictureBox = Picture(null)))),
                this.hidRawDataGroupBox = Group("Raw Data",
                    this.hidRawDataTableLayoutPanel = Grid(4, null,
                        this.hidRawDataSelectorGroupBox = Group("Selection",
                            this.hidRawDataSelectorTableLayoutPanel = Grid(2, null,
                                this.hidRawDataTimeStampCheckBox = Check("Time Stamp"), this.hidRawDataQuaternionCheckBox = Check("Quaternion"),
                                this.hidRawDataAccelerometerCheckBox = Check("Accelerometer"), this.hidRawDataGyroscopeCheckBox = Check("Gyroscope"),
                                this.hidRawDataFrameNumberCheckBox = Check("Frame Number"), new Label(),
                                this.hidRawDataPodCountLabel = Caption("Pod Count"), this.hidPodCountNumericUpDown = PodCount(),
                                new Label(), this.hidSetRawDataButton = Command("Set", this.hidSetRawDataButton_Click))),
                        this.hidPod1RawDataGroupBox = Group("Pod 1",
                            this.hidPod1RawDataTableLayoutPanel = Grid(2, null,
                                this.hidPod1Quat0Label = Caption("Quat 0"), this.hidPod1Quat0TextBox = Value(),
                                this.hidPod1Quat1Label = Caption("Quat 1"), this.hidPod1Quat1TextBox = Value(),
                                this.hidPod1Quat2Label = Caption("Quat 2"), this.hidPod1Quat2TextBox = Value(),
                                this.hidPod1Quat3Label = Caption("Quat 3"), this.hidPod1Quat3TextBox = Value(),
                                this.hidPod1FrameNumberLabel = Caption("Frame"), this.hidPod1FrameNumberTextBox = Value(),
                                this.hidPod1RadioDropsLabel = Caption("Radio Drops"), this.hidPod1RadioDropsTextBox = Value(),
                                this.hidUIDropsLabel = Caption("UI Drops"), this.hidRawDataUIDropsTextBox = Value())),
                        this.hidPod1AccelGroupBox = Group("Pod 1 Accelerometer", this.hidPod1AccelChart = new Chart()),
                        this.hidPod1GryoGroupBox = Group("Pod 1 Gyroscope", this.hidPod1GyroChart = new Chart()),
                        new Label(),
                        this.hidPod2RawDataGroupBox = Group("Pod 2",
                            this.hidPod2RawDataTableLayoutPanel = Grid(2, null,
                                this.hidPod2Quat0Label = Caption("Quat 0"), this.hidPod2Quat0TextBox = Value(),
                                this.hidPod2Quat1Label = Caption("Quat 1"), this.hidPod2Quat1TextBox = Value(),
                                this.hidPod2Quat2Label = Caption("Quat 2"), this.hidPod2Quat2TextBox = Value(),
                                this.hidPod2Quat3Label = Caption("Quat 3"), this.hidPod2Quat3TextBox = Value(),
                                this.hidPod2FrameNumberLabel = Caption("Frame"), this.hidPod2FrameNumberTextBox = Value(),
                                this.hidPod2RadioDropsLabel = Caption("Radio Drops"), this.hidPod2RadioDropsTextBox = Value(),
                                this.hidTotalMessagesLabel = Caption("Total Messages"), this.hidTotalMessagesTextBox = Value())),
                        this.hidPod2AccelGroupBox = Group("Pod 2 Accelerometer", this.hidPod2AccelChart = new Chart()),
                        this.hidPod2GyroGroupBox = Group("Pod 2 Gyroscope", this.hidPod2GyroChart = new Chart()))));
            this.hidTabPage = Page("HID", this.hidMainTableLayoutPanel);
            CreateChart(this.hidStepTriggerChart, -1, -2, 3, 1, 1);
            CreateChart(this.hidPod1AccelChart, 0, -3, 3, 1, 3);
            CreateChart(this.hidPod1GyroChart, 0, -10, 10, 2, 3);
            CreateChart(this.hidPod2AccelChart, 0, -3, 3, 1, 3);
            CreateChart(this.hidPod2GyroChart, 0, -10, 10, 2, 3);

            // Processed inputs tab
            this.processedInputTableLayoutPanel = Grid(2, null,
                this.gamepadGroupBox = Group("Gamepad",
                    this.processedGamepadTableLayoutPanel = Grid(2, new float[] { 10F, 90F },
                        this.processedGamepadComboBox = new ComboBox() { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList },
                        this.processedGamepadRefreshButton = Command("Refresh", this.processedGamepadRefreshButton_Click),
                        this.processedGamepadPictureBox = Picture(null))),
                this.keyboardGroupBox = Group("Keyboard",
                    this.keyboardMainTableLayoutPanel = Grid(1, null,
                        this.keyboardTopRowTableLayoutPanel = Grid(5, null,
                            this.keyboardTabPictureBox = Picture(this.tab_image),
                            this.keyboardQPictureBox = Picture(this.Q_image),
                            this.keyboardWPictureBox = Picture(this.W_image),
                            this.keyboardEPictureBox = Picture(this.E_image),
                            this.keyboardRPictureBox = Picture(this.R_image)),
                        this.keyboardMidRowTableLayoutPanel = Grid(5, null,
                            this.keyboardCapsLockPictureBox = Picture(this.CapsLock_image),
                            this.keyboardAPictureBox = Picture(this.A_image),
                            this.keyboardSPictureBox = Picture(this.S_image),
                            this.keyboardDPictureBox = Picture(this.D_image),
                            new Label()),
                        this.keyboardBottomRowTableLayoutPanel = Grid(5, null,
                            this.keyboardShiftPictureBox = Picture(this.Shift_image),
                            this.keyboardZPictureBox = Picture(this.Z_image),
                            this.keyboardXPictureBox = Picture(this.X_image),
                            this.keyboardCPictureBox = Picture(this.C_image),
                            new Label()))));
            this.processedGamepadTableLayoutPanel.SetColumnSpan(this.processedGamepadPictureBox, 2);
            this.processedGamepadComboBox.SelectedIndexChanged += new EventHandler(this.processedGamepadComboBox_SelectedIndexChanged);
            this.processedInputsTabPage = Page("Processed Inputs", this.processedInputTableLayoutPanel);

            // mainTabControl
            this.mainTabControl = new TabControl() { Dock = DockStyle.Fill };
            this.mainTabControl.TabPages.AddRange(new TabPage[] { this.serialPortTabPage, this.hidTabPage, this.processedInputsTabPage });
            this.mainTabControl.SelectedIndexChanged += new EventHandler(this.mainTabControl_SelectedIndexChanged);

            // StreamingDataForm
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(1280, 800);
            this.Controls.Add(this.mainTabControl);
            this.Name = "StreamingDataForm";
            this.Text = "Streaming Data";
            this.FormClosing += new FormClosingEventHandler(this.AdvancedStreamingPlotsForm_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A table with the given number of columns; the cells fill it row by row. Rows share the
        /// height evenly unless rowPercents gives each row its share.
        /// </summary>
        private static TableLayoutPanel Grid(int columns, float[] rowPercents, params Control[] cells)
        {
            int rows = (cells.Length + columns - 1) / columns;
            TableLayoutPanel panel = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = columns, RowCount = rows, Margin = new Padding(0) };
            for (int c = 0; c < columns; c++)
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / columns));
            for (int r = 0; r < rows; r++)
                panel.RowStyles.Add(new RowStyle(SizeType.Percent, rowPercents == null ? 100F / rows : rowPercents[r]));
            for (int i = 0; i < cells.Length; i++)
                panel.Controls.Add(cells[i], i % columns, i / columns);
            return panel;
        }

        private static GroupBox Group(string text, Control content)
        {
            GroupBox box = new GroupBox() { Text = text, Dock = DockStyle.Fill };
            content.Dock = DockStyle.Fill;
            box.Controls.Add(content);
            return box;
        }

        private static TabPage Page(string text, Control content)
        {
            TabPage page = new TabPage(text);
            page.Controls.Add(content);
            return page;
        }

        private static Label Caption(string text)
        {
            return new Label() { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        }

        private static TextBox Value()
        {
            return new TextBox() { Dock = DockStyle.Fill, ReadOnly = true, Text = "--" };
        }

        private static CheckBox Check(string text)
        {
            return new CheckBox() { Text = text, Dock = DockStyle.Fill, Checked = true };
        }

        private static Button Command(string text, EventHandler click)
        {
            Button button = new Button() { Text = text, Dock = DockStyle.Fill };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Pod count for the raw data selection; it fills the upper nibble of the header byte, so
        /// it stays at 15 or below.
        /// </summary>
        private static NumericUpDown PodCount()
        {
            return new NumericUpDown() { Dock = DockStyle.Fill, Minimum = 0, Maximum = 15, Value = 2 };
        }

        private static PictureBox Picture(Image image)
        {
            return new PictureBox() { Dock = DockStyle.Fill, Image = image, SizeMode = PictureBoxSizeMode.Zoom };
        }

        #endregion
    }
}
