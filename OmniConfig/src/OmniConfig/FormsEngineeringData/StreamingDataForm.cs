using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using OmniCommon.Messages;
using SharpDX.DirectInput;
using OmniHid;

namespace OmniConfig.FormsEngineeringData
{
    /// <summary>
    /// Main streaming data form
    /// </summary>
    public partial class StreamingDataForm : CustomForm
    {
        /// <summary>
        /// Refresh rate of the serial port step trigger
        /// </summary>
        private const int serialPortStepTriggerRefreshRate = 10;

        /// <summary>
        /// Defines the max size of the serial port raw motion data vertical queue
        /// </summary>
        private const int serialPortRawDataTriggerRefreshRate = 20;

        /// <summary>
        /// Defines the bumber of messages to wait until the motion data is updated
        /// </summary>
        private const int hidStepTriggerRefreshRate = 10;

        /// <summary>
        /// Defines the bumber of messages to wait until the raw data is updated
        /// </summary>
        private const int hidRawDataTriggerRefreshRate = 20;

        /// <summary>
        /// The hid data poll interval
        /// </summary>
        private const int hidPollWait = 10;

        /// <summary>
        /// The joystick poll interval
        /// </summary>
        private const int joystickPollInterval = 50;

        /// <summary>
        /// The keyboard poll interval
        /// </summary>
        private const int keyboardPollInterval = 50;

        /// <summary>
        /// Stores the omniAPI object
        /// </summary>
        private OmniEngine.OmniAPI omniAPI;

        /// <summary>
        /// Stores a reference to the disabled axis image
        /// </summary>
        Bitmap disabledAxisImage;

        /// <summary>
        /// Stores the base axis image
        /// </summary>
        Bitmap baseAxisImage;

        /// <summary>
        /// Stores a reference to the disabled ring image
        /// </summary>
        Bitmap disabledRingImage;

        /// <summary>
        /// Stores the base ring image
        /// </summary>
        Bitmap baseRingImage;

        /// <summary>
        /// Stores an object to read from HID
        /// </summary>
        private HIDComm hid;

        /// <summary>
        /// A reference to the HID Read Thread
        /// </summary>
        private Thread hidReadThread;

        /// <summary>
        /// Main Tab Control
        /// </summary>
        private System.Windows.Forms.TabControl mainTabControl;

        /// <summary>
        /// Serial Port Tab Page
        /// </summary>
        private System.Windows.Forms.TabPage serialPortTabPage;

        /// <summary>
        /// Serial Port Main Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel serialPortMainTableLayoutPanel;

        /// <summary>
        /// Serial Port Motion Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortMotionDataGroupBox;

        /// <summary>
        /// Serial Port Main Motion Data Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel serialPortMainMotionDataTableLayoutPanel;

        /// <summary>
        /// Serial Port Motion Data Selector Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortMotionDataSelectorGroupBox;

        /// <summary>
        /// Serial Port Motion Data Selector Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel serialPortMotionDataSelectorTableLayoutPanel;

        /// <summary>
        /// Serial Port Motion Data Step Trigger Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortMotionDataStepTriggerCheckBox;

        /// <summary>
        /// Serial Port Motion Data Gun Button Data Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortMotionDataGunButtonDataCheckBox;

        /// <summary>
        /// Serial Port Motion Data Game Pad Data Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortMotionDataGamePadDataCheckBox;

        /// <summary>
        /// Serial Port Motion Data Ring Delta Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortMotionDataRingDeltaCheckBox;

        /// <summary>
        /// Serial Port Motion Data Ring Angle Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortMotionDataRingAngleCheckBox;

        /// <summary>
        /// Serial Port Motion Data Step Count Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortMotionDataStepCountCheckBox;

        /// <summary>
        /// Serial Port Motion Data Time Stamp Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortMotionDataTimeStampCheckBox;

        /// <summary>
        /// Serial Port Set Motion Data Streaming Button
        /// </summary>
        private System.Windows.Forms.Button serialPortSetMotionDataButton;

        /// <summary>
        /// Serial Port Motion data Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortMotionDataDataGroupBox;

        /// <summary>
        /// Serial Port Motion Data Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel serialPortMotionDataTableLayoutPanel;

        /// <summary>
        /// Serial Port Motion Data UI Drops Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortMotionDataUIDropsTextBox;

        /// <summary>
        /// Serial Port Motion Data UI Drops Label
        /// </summary>
        private System.Windows.Forms.Label serialPortMotionDataUIDropsLabel;

        /// <summary>
        /// Serial Port Motion Data Step Trigger Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortMotionDataStepTriggerTextBox;

        /// <summary>
        /// Serial Port Motion Data Gun Button Data Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortMotionDataGunButtonDataTextBox;

        /// <summary>
        /// Serial Port Motion Data Game Pad Data Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortMotionDataGamePadDataTextBox;

        /// <summary>
        /// Serial Port Motion Data Ring Delta Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortMotionDataRingDeltaTextBox;

        /// <summary>
        /// Serial Port Motion Data Ring Angle Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortMotionDataRingAngleTextBox;

        /// <summary>
        /// Serial Port Motion Data Step Count Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortMotionDataStepCountTextBox;

        /// <summary>
        /// Serial Port Motion Data Step Trigger Label
        /// </summary>
        private System.Windows.Forms.Label serialPortMotionDataStepTriggerLabel;

        /// <summary>
        /// Serial Port Motion Data Gun Button Data Label
        /// </summary>
        private System.Windows.Forms.Label serialPortMotionDataGunButtonDataLabel;

        /// <summary>
        /// Serial Port Motion Data Game Pad Data Label
        /// </summary>
        private System.Windows.Forms.Label serialPortMotionDataGamePadDataLabel;

        /// <summary>
        /// Serial Port Motion Data Ring Delta Label
        /// </summary>
        private System.Windows.Forms.Label serialPortMotionDataRingDeltaLabel;

        /// <summary>
        /// Serial Port Motion Data Ring Angle Label
        /// </summary>
        private System.Windows.Forms.Label serialPortMotionDataRingAngleLabel;

        /// <summary>
        /// Serial Port Motion Data Step Count Label
        /// </summary>
        private System.Windows.Forms.Label serialPortMotionDataStepCountLabel;

        /// <summary>
        /// Serial Port Motion Data Time Stamp Label
        /// </summary>
        private System.Windows.Forms.Label serialPortMotionDataTimeStampLabel;

        /// <summary>
        /// Serial Port Motion Data Time Stamp Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortMotionDataTimeStampTextBox;

        /// <summary>
        /// Serial Port GamePad Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortGamePadDataGroupBox;

        /// <summary>
        /// Serial Port GamePad Data Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox serialPortGamePadDataPictureBox;

        /// <summary>
        /// Serial Port Step Trigger Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortStepTriggerGroupBox;

        /// <summary>
        /// Serial Port Step Trigger Chart
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart serialPortStepTriggerChart;

        /// <summary>
        /// Serial Port Ring Information Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortRingInformationGroupBox;

        /// <summary>
        /// Serial Port Ring Information Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox serialPortRingInformationPictureBox;

        /// <summary>
        /// Serial Port Raw Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortRawDataGroupBox;

        /// <summary>
        /// Serial Port Raw Data Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel serialPortRawDataTableLayoutPanel;

        /// <summary>
        /// Serial Port Pod 2 Raw Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortPod2RawDataGroupBox;

        /// <summary>
        /// Serial Port Pod 2 Raw Data Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel serialPortPod2RawDataTableLayoutPanel;

        /// <summary>
        /// Serial Port Total Message Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortTotalMessagesTextBox;

        /// <summary>
        /// Serial Port Total Message Label
        /// </summary>
        private System.Windows.Forms.Label serialPortTotalMessagesLabel;

        /// <summary>
        /// Serial Port Pod 2 Radio Drops Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod2RadioDropsTextBox;

        /// <summary>
        /// Serial Port Pod 2 Radio Drops Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod2RadioDropsLabel;

        /// <summary>
        /// Serial Port Pod 2 Frame Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod2FrameTextBox;

        /// <summary>
        /// Serial Port Pod 2 Quat 3 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod2Quat3TextBox;

        /// <summary>
        /// Serial Port Pod 2 Quat 2 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod2Quat2TextBox;

        /// <summary>
        /// Serial Port Pod 2 Quat 1 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod2Quat1TextBox;

        /// <summary>
        /// Serial Port Pod 2 Quat 0 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod2Quat0TextBox;

        /// <summary>
        /// Serial Port Pod 2 Frame Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod2FrameLabel;

        /// <summary>
        /// Serial Port Pod 2 Quat 3 Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod2Quat3Label;

        /// <summary>
        /// Serial Port Pod 2 Quat 2 Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod2Quat2Label;

        /// <summary>
        /// Serial Port Pod 2 Quat 1 Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod2Quat1Label;

        /// <summary>
        /// Serial Port Pod 2 Quat 0 Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod2Quat0Label;

        /// <summary>
        /// Serial Port Pod 2 Gryo Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortPod2GyroGroupBox;

        /// <summary>
        /// Serial Port Pod 2 Gyroscope Chart
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart serialPortPod2GyroscopeChart;

        /// <summary>
        /// Serial Port Pod 2 Accelerometer Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortPod2AccelGroupBox;

        /// <summary>
        /// Serial Port Pod 2 Accelerometer Chart
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart serialPortPod2AccelChart;

        /// <summary>
        /// Serial Port Pod 1 Gryo Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortPod1GyroscopeGroupBox;

        /// <summary>
        /// Serial Port Pod 1 Gryo Chart
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart serialPortPod1GyroscopeChart;

        /// <summary>
        /// Serial Port Raw Data Selection Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortRawDataSelectionGroupBox;

        /// <summary>
        /// Serial Port Raw Data Selection Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel serialPortRawDataSelectionTableLayoutPanel;

        /// <summary>
        /// Serial Port Raw Data Frame Number Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortRawDataFrameNumberCheckBox;

        /// <summary>
        /// Serial Port Raw Data Gyroscope Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortRawDataGyroscopeCheckBox;

        /// <summary>
        /// Serial Port Raw Data Accelerometer Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortRawDataAccelerometerCheckBox;

        /// <summary>
        /// Serial Port Raw Data Quaternion Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortRawDataQuaternionCheckBox;

        /// <summary>
        /// Serial Port Raw Data Pod Count Label
        /// </summary>
        private System.Windows.Forms.Label serialPortRawDataPodCountLabel;

        /// <summary>
        /// Serial Port Raw Data Time Stamp Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox serialPortRawDataTimeStampCheckBox;

        /// <summary>
        /// Serial Port Pod Count Numeric Up Down
        /// </summary>
        private System.Windows.Forms.NumericUpDown serialPortPodCountNumericUpDown;

        /// <summary>
        /// Serial Port Set Raw Data Streaming Button
        /// </summary>
        private System.Windows.Forms.Button serialPortSetRawDataButton;

        /// <summary>
        /// Serial Port Pod 1 Accelerometer Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortPod1AccelerometerGroupBox;

        /// <summary>
        /// Serial Port Pod 1 Accel Chart
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart serialPortPod1AccelChart;

        /// <summary>
        /// Serial Port Pod 1 Raw Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox serialPortPod1RawDataGroupBox;

        /// <summary>
        /// Serial Port Pod 1 Raw Data Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel serialPortPod1RawDataTableLayoutPanel;

        /// <summary>
        /// Serial Port Pod 1 Radio Drops Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod1RadioDropsTextBox;

        /// <summary>
        /// Serial Port Pod 1 Radio Drops Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod1RadioDropsLabel;

        /// <summary>
        /// Serial Port Raw Data UI Drops Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortRawDataUIDropsTextBox;

        /// <summary>
        /// Serial Port Pod 1 Frame Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod1FrameTextBox;

        /// <summary>
        /// Serial Port Pod 1 Quat 3 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod1Quat3TextBox;

        /// <summary>
        /// Serial Port Pod 1 Quat 2 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod1Quat2TextBox;

        /// <summary>
        /// Serial Port Pod 1 Quat 1 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod1Quat1TextBox;

        /// <summary>
        /// Serial Port Pod 1 Quat 0 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox serialPortPod1Quat0TextBox;

        /// <summary>
        /// Serial Port Raw Data UI Drops Label
        /// </summary>
        private System.Windows.Forms.Label serialPortRawDataUIDropsLabel;

        /// <summary>
        /// Serial Port Pod 1 Frame Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod1FrameLabel;

        /// <summary>
        /// Serial Port Pod 1 Quat 3 Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod1Quat3Label;

        /// <summary>
        /// Serial Port Pod 1 Quat 2 Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod1Quat2Label;

        /// <summary>
        /// Serial Port Pod 1 Quat 1 Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod1Quat1Label;

        /// <summary>
        /// Serial Port Pod 1 Quat 0 Label
        /// </summary>
        private System.Windows.Forms.Label serialPortPod1Quat0Label;

        /// <summary>
        /// HID Tab Page
        /// </summary>
        private System.Windows.Forms.TabPage hidTabPage;

        /// <summary>
        /// Main Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel hidMainTableLayoutPanel;

        /// <summary>
        /// HID Motion Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidMotionDataGroupBox;

        /// <summary>
        /// HID Main Motion Data Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel hidMainMotionDataTableLayoutPanel;

        /// <summary>
        /// HID Motion Data Selector Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidMotionDataSelectorGroupBox;

        /// <summary>
        /// HID Motion Data Selector Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel hidMotionDataSelectorTableLayoutPanel;

        /// <summary>
        /// HID Motion Data Step Trigger Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidMotionDataStepTriggerCheckBox;

        /// <summary>
        /// HID Motion Data Gun Button Data Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidMotionDataGunButtonDataCheckBox;

        /// <summary>
        /// HID Motion Data Game Pad Data Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidMotionDataGamePadDataCheckBox;

        /// <summary>
        /// HID Motion Data Ring Delta Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidMotionDataRingDeltaCheckBox;

        /// <summary>
        /// HID Motion Data Ring Angle Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidMotionDataRingAngleCheckBox;

        /// <summary>
        /// HID Motion Data Step Count Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidMotionDataStepCountCheckBox;

        /// <summary>
        /// HID Motion Data Time Stamp Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidMotionDataTimeStampCheckBox;

        /// <summary>
        /// HID Set Motion Data Streaming Button
        /// </summary>
        private System.Windows.Forms.Button hidSetMotionDataButton;

        /// <summary>
        /// HID Motion data Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidMotionDataDataGroupBox;

        /// <summary>
        /// HID Motion Data Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel hidMotionDataTableLayoutPanel;

        /// <summary>
        /// HID Motion Data UI Drops Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidMotionDataUIDropsTextBox;

        /// <summary>
        /// HID Motion Data UI Drops Label
        /// </summary>
        private System.Windows.Forms.Label hidMotionDataUIDropsLabel;

        /// <summary>
        /// HID Motion Data Step Trigger Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidMotionDataStepTriggerTextBox;

        /// <summary>
        /// HID Motion Data Gun Button Data Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidMotionDataGunButtonDataTextBox;

        /// <summary>
        /// HID Motion Data Game Pad Data Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidMotionDataGamePadDataTextBox;

        /// <summary>
        /// HID Motion Data Ring Delta Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidMotionDataRingDeltaTextBox;

        /// <summary>
        /// HID Motion Data Ring Angle Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidMotionDataRingAngleTextBox;

        /// <summary>
        /// HID Motion Data Step Count Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidMotionDataStepCountTextBox;

        /// <summary>
        /// HID Motion Data Step Trigger Label
        /// </summary>
        private System.Windows.Forms.Label hidMotionDataStepTriggerLabel;

        /// <summary>
        /// HID Motion Data Gun Button Data Label
        /// </summary>
        private System.Windows.Forms.Label hidMotionDataGunButtonDataLabel;

        /// <summary>
        /// HID Motion Data Game Pad Data Label
        /// </summary>
        private System.Windows.Forms.Label hidMotionDataGamePadDataLabel;

        /// <summary>
        /// HID Motion Data Ring Delta Label
        /// </summary>
        private System.Windows.Forms.Label hidMotionDataRingDeltaLabel;

        /// <summary>
        /// HID Motion Data Ring Angle Label
        /// </summary>
        private System.Windows.Forms.Label hidMotionDataRingAngleLabel;

        /// <summary>
        /// HID Motion Data Step Count Label
        /// </summary>
        private System.Windows.Forms.Label hidMotionDataStepCountLabel;

        /// <summary>
        /// HID Motion Data Time Stamp Label
        /// </summary>
        private System.Windows.Forms.Label hidMotionDataTimstampLabel;

        /// <summary>
        /// HID Motion Data Time Stamp Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidMotionDataTimeStampTextBox;

        /// <summary>
        /// HID GamePad Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidGamePadDataGroupBox;

        /// <summary>
        /// HID GamePad Data Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox hidGamePadDataPictureBox;

        /// <summary>
        /// HID Step Trigger Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidStepTriggerGroupBox;

        /// <summary>
        /// HID Step Trigger Chart
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart hidStepTriggerChart;

        /// <summary>
        /// HID Ring Information Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidRingInformationGroupBox;

        /// <summary>
        /// HID Ring Information Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox hidRingInformationPictureBox;

        /// <summary>
        /// HID Raw Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidRawDataGroupBox;

        /// <summary>
        /// HID Raw Data Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel hidRawDataTableLayoutPanel;

        /// <summary>
        /// HID Pod 2 Raw Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidPod2RawDataGroupBox;

        /// <summary>
        /// HID Pod 2 Raw Data Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel hidPod2RawDataTableLayoutPanel;

        /// <summary>
        /// HID Total Message Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidTotalMessagesTextBox;

        /// <summary>
        /// HID Total Message Label
        /// </summary>
        private System.Windows.Forms.Label hidTotalMessagesLabel;

        /// <summary>
        /// HID Pod 2 Radio Drops Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod2RadioDropsTextBox;

        /// <summary>
        /// HID Pod 2 Radio Drops Label
        /// </summary>
        private System.Windows.Forms.Label hidPod2RadioDropsLabel;

        /// <summary>
        /// HID Pod 2 Frame Number Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod2FrameNumberTextBox;

        /// <summary>
        /// HID Pod 2 Quat 3 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod2Quat3TextBox;

        /// <summary>
        /// HID Pod 2 Quat 2 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod2Quat2TextBox;

        /// <summary>
        /// HID Pod 2 Quat 1 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod2Quat1TextBox;

        /// <summary>
        /// HID Pod 2 Quat 0 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod2Quat0TextBox;

        /// <summary>
        /// HID Pod 2 Frame Number Label
        /// </summary>
        private System.Windows.Forms.Label hidPod2FrameNumberLabel;

        /// <summary>
        /// HID Pod 2 Quat 3 Label
        /// </summary>
        private System.Windows.Forms.Label hidPod2Quat3Label;

        /// <summary>
        /// HID Pod 2 Quat 2 Label
        /// </summary>
        private System.Windows.Forms.Label hidPod2Quat2Label;

        /// <summary>
        /// HID Pod 2 Quat 1 Label
        /// </summary>
        private System.Windows.Forms.Label hidPod2Quat1Label;

        /// <summary>
        /// HID Pod 2 Quat 0 Label
        /// </summary>
        private System.Windows.Forms.Label hidPod2Quat0Label;

        /// <summary>
        /// HID Pod 2 Gryo Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidPod2GyroGroupBox;

        /// <summary>
        /// HID Pod 2 Gyroscope Chart
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart hidPod2GyroChart;

        /// <summary>
        /// HID Pod 2 Accelerometer Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidPod2AccelGroupBox;

        /// <summary>
        /// HID Pod 2 Accelerometer Chart
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart hidPod2AccelChart;

        /// <summary>
        /// HID Pod 1 Gryo Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidPod1GryoGroupBox;

        /// <summary>
        /// HID Pod 1 Gryo Chart
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart hidPod1GyroChart;

        /// <summary>
        /// HID Raw Data Selection Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidRawDataSelectorGroupBox;

        /// <summary>
        /// HID Raw Data Selection Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel hidRawDataSelectorTableLayoutPanel;

        /// <summary>
        /// HID Raw Data Frame Number Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidRawDataFrameNumberCheckBox;

        /// <summary>
        /// HID Raw Data Gyroscope Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidRawDataGyroscopeCheckBox;

        /// <summary>
        /// HID Raw Data Accelerometer Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidRawDataAccelerometerCheckBox;

        /// <summary>
        /// HID Raw Data Quaternion Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidRawDataQuaternionCheckBox;

        /// <summary>
        /// HID Raw Data Pod Count Label
        /// </summary>
        private System.Windows.Forms.Label hidRawDataPodCountLabel;

        /// <summary>
        /// HID Raw Data Time Stamp Check Box
        /// </summary>
        private System.Windows.Forms.CheckBox hidRawDataTimeStampCheckBox;

        /// <summary>
        /// HID Pod Count Numeric Up Down
        /// </summary>
        private System.Windows.Forms.NumericUpDown hidPodCountNumericUpDown;

        /// <summary>
        /// HID Set Raw Data Streaming Button
        /// </summary>
        private System.Windows.Forms.Button hidSetRawDataButton;

        /// <summary>
        /// HID Pod 1 Accelerometer Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidPod1AccelGroupBox;

        /// <summary>
        /// HID Pod 1 Accelerometer Chart
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart hidPod1AccelChart;

        /// <summary>
        /// HID Pod 1 Raw Data Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox hidPod1RawDataGroupBox;

        /// <summary>
        /// HID Pod 1 Raw Data Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel hidPod1RawDataTableLayoutPanel;

        /// <summary>
        /// HID Pod 1 Radio Drops Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod1RadioDropsTextBox;

        /// <summary>
        /// HID Pod 1 Radio Drops Label
        /// </summary>
        private System.Windows.Forms.Label hidPod1RadioDropsLabel;

        /// <summary>
        /// HID Raw Data UI Drops Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidRawDataUIDropsTextBox;

        /// <summary>
        /// HID Pod 1 Frame Number Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod1FrameNumberTextBox;

        /// <summary>
        /// HID Pod 1 Quat 3 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod1Quat3TextBox;

        /// <summary>
        /// HID Pod 1 Quat 2 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod1Quat2TextBox;

        /// <summary>
        /// HID Pod 1 Quat 1 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod1Quat1TextBox;

        /// <summary>
        /// HID Pod 1 Quat 0 Text Box
        /// </summary>
        private System.Windows.Forms.TextBox hidPod1Quat0TextBox;

        /// <summary>
        /// HID Raw Data UI Drops Label
        /// </summary>
        private System.Windows.Forms.Label hidUIDropsLabel;

        /// <summary>
        /// HID Pod 1 Frame Number Label
        /// </summary>
        private System.Windows.Forms.Label hidPod1FrameNumberLabel;

        /// <summary>
        /// HID Pod 1 Quat 3 Label
        /// </summary>
        private System.Windows.Forms.Label hidPod1Quat3Label;

        /// <summary>
        /// HID Pod 1 Quat 2 Label
        /// </summary>
        private System.Windows.Forms.Label hidPod1Quat2Label;

        /// <summary>
        /// HID Pod 1 Quat 1 Label
        /// </summary>
        private System.Windows.Forms.Label hidPod1Quat1Label;

        /// <summary>
        /// HID Pod 1 Quat 0 Label
        /// </summary>
        private System.Windows.Forms.Label hidPod1Quat0Label;

        /// <summary>
        /// Processed Inputs Tab Page
        /// </summary>
        private System.Windows.Forms.TabPage processedInputsTabPage;

        /// <summary>
        /// Processed Input Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel processedInputTableLayoutPanel;

        /// <summary>
        /// Gamepad Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox gamepadGroupBox;

        /// <summary>
        /// Processed Gamepad Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel processedGamepadTableLayoutPanel;

        /// <summary>
        /// Processed Gamepad Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox processedGamepadPictureBox;

        /// <summary>
        /// Processed Gamepad Refresh Button
        /// </summary>
        private System.Windows.Forms.Button processedGamepadRefreshButton;

        /// <summary>
        /// Processed Gamepad Combo Box
        /// </summary>
        private System.Windows.Forms.ComboBox processedGamepadComboBox;

        /// <summary>
        /// Keyboard Group Box
        /// </summary>
        private System.Windows.Forms.GroupBox keyboardGroupBox;

        /// <summary>
        /// Keyboard Main Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel keyboardMainTableLayoutPanel;

        /// <summary>
        /// Keyboard Top Row Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel keyboardTopRowTableLayoutPanel;

        /// <summary>
        /// Keyboard R Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardRPictureBox;

        /// <summary>
        /// Keyboard E Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardEPictureBox;

        /// <summary>
        /// Keyboard W Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardWPictureBox;

        /// <summary>
        /// Keyboard Q Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardQPictureBox;

        /// <summary>
        /// Keyboard Tab Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardTabPictureBox;

        /// <summary>
        /// Keyboard Middle Row Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel keyboardMidRowTableLayoutPanel;

        /// <summary>
        /// Keyboard A Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardAPictureBox;

        /// <summary>
        /// Keyboard D Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardDPictureBox;

        /// <summary>
        /// Keyboard S Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardSPictureBox;

        /// <summary>
        /// Keyboard Caps Lock Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardCapsLockPictureBox;

        /// <summary>
        /// Keyboard Bottom Row Table Layout Panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel keyboardBottomRowTableLayoutPanel;

        /// <summary>
        /// Keyboard C Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardCPictureBox;

        /// <summary>
        /// Keyboard X Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardXPictureBox;

        /// <summary>
        /// Keyboard Z Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardZPictureBox;

        /// <summary>
        /// Keyboard Shift Picture Box
        /// </summary>
        private System.Windows.Forms.PictureBox keyboardShiftPictureBox;

        //Queues Serial port Step Trigger
        /// <summary>
        /// Number of step trigger messages to wait before refreshing
        /// </summary>
        private List<int> serialPortQueuedstepTriggers = new List<int>(serialPortStepTriggerRefreshRate);

        //Stores if the axis was disconnected or not
        /// <summary>
        /// Stores if the axis was disconnected or not
        /// </summary>
        private bool serialPortAxisWasDisconn = true;

        //Stores if the ring was disconnected or not
        /// <summary>
        /// Stores if the ring was disconnected or not
        /// </summary>
        private bool serialPortRingWasDisconn = true;

        //Motion Data Lock object - prevents the refresh from running multiple times
        /// <summary>
        /// Motion Data Lock object - prevents the refresh from running multiple times
        /// </summary>
        private object serialPortMotionDataLockObject = new Object();

        //Drop count
        /// <summary>
        /// Motion data drop count
        /// </summary>
        private int serialPortMotionDataUIDrops = 0;

        //Queues the Pod acceleration values before updating the charts
        /// <summary>
        /// The pod 1 acceleration data queue
        /// </summary>
        private List<float[]> serialPortQueuedpod1Accel = new List<float[]>(serialPortRawDataTriggerRefreshRate);

        /// <summary>
        /// The pod 1 gyroscope data queue
        /// </summary>
        private List<float[]> serialPortQueuedpod1Gyro = new List<float[]>(serialPortRawDataTriggerRefreshRate);

        /// <summary>
        /// The pod 2 acceleration data queue
        /// </summary>
        private List<float[]> serialPortQueuedpod2Accel = new List<float[]>(serialPortRawDataTriggerRefreshRate);

        /// <summary>
        /// The pod 2 gyroscope data queue
        /// </summary>
        private List<float[]> serialPortQueuedpod2Gyro = new List<float[]>(serialPortRawDataTriggerRefreshRate);

        //Lock object to prevent the refresh from running multiple times
        /// <summary>
        /// Raw Data Lock object - prevents the refresh from running multiple times
        /// </summary>
        private object serialPortRawDataLockObject = new Object();

        //Drop counts
        /// <summary>
        /// The serial port raw data UI drop counter
        /// </summary>
        private int serialPortRawDataUIDrops = 0;

        /// <summary>
        /// The serial port last pod 1 frame number
        /// </summary>
        private int serialPortLastPod1Frame = -1;

        /// <summary>
        /// The serial port last pod 2 frame number
        /// </summary>
        private int serialPortLastPod2Frame = -1;

        /// <summary>
        /// The number of pod 1 frame drops
        /// </summary>
        private int serialPortPod1FrameDrops = 0;

        /// <summary>
        /// The number of pod 2 frae drops
        /// </summary>
        private int serialPortPod2FrameDrops = 0;

        /// <summary>
        /// The total number of messages received
        /// </summary>
        private int serialPortTotalMessages = 0;

        /// <summary>
        /// True if its the first serial port message received
        /// </summary>
        private bool serialPortFirstRawData = true;

        //Queues HID Step Trigger
        /// <summary>
        /// Number of step trigger messages to wait before refreshing
        /// </summary>
        private List<int> hidQueuedstepTriggers = new List<int>(hidStepTriggerRefreshRate);

        //Stores if the axis was disconnected or not
        /// <summary>
        /// Stores if the axis was disconnected or not
        /// </summary>
        private bool hidAxisWasDisconn = true;

        //Stores if the ring was disconnected or not
        /// <summary>
        /// Stores if the ring was disconnected or not
        /// </summary>
        private bool hidRingWasDisconn = true;

        //Drop count
        /// <summary>
        /// Motion data drop count
        /// </summary>
        private int hidMotionDataUIDrops = 0;

        //Queues the Pod acceleration values before updating the charts
        /// <summary>
        /// The pod 1 acceleration data queue
        /// </summary>
        private List<float[]> hidQueuedpod1Accel = new List<float[]>(hidRawDataTriggerRefreshRate);

        /// <summary>
        /// The pod 1 gyroscope data queue
        /// </summary>
        private List<float[]> hidQueuedpod1Gyro = new List<float[]>(hidRawDataTriggerRefreshRate);

        /// <summary>
        /// The pod 2 acceleration data queue
        /// </summary>
        private List<float[]> hidQueuedpod2Accel = new List<float[]>(hidRawDataTriggerRefreshRate);

        /// <summary>
        /// The pod 2 gyroscope data queue
        /// </summary>
        private List<float[]> hidQueuedpod2Gyro = new List<float[]>(hidRawDataTriggerRefreshRate);

        //Drop counts
        /// <summary>
        /// The HID raw data UI drop counter
        /// </summary>
        private int hidRawDataUIDrops = 0;

        /// <summary>
        /// The HID last pod 1 frame number
        /// </summary>
        private int hidLastPod1Frame = -1;

        /// <summary>
        /// The HID last pod 2 frame number
        /// </summary>
        private int hidLastPod2Frame = -1;

        /// <summary>
        /// The number of pod 1 frame drops
        /// </summary>
        private int hidPod1FrameDrops = 0;

        /// <summary>
        /// The number of pod 2 frae drops
        /// </summary>
        private int hidPod2FrameDrops = 0;

        /// <summary>
        /// The total number of messages received
        /// </summary>
        private int hidTotalMessages = 0;

        /// <summary>
        /// True if its the first HID message received
        /// </summary>
        private bool hidFirstRawData = true;

        /// <summary>
        /// The tab_image
        /// </summary>
        private Bitmap tab_image = Properties.Resources.tab;

        /// <summary>
        /// The Q_image
        /// </summary>
        private Bitmap Q_image = Properties.Resources.Q;

        /// <summary>
        /// The W_image
        /// </summary>
        private Bitmap W_image = Properties.Resources.W;

        /// <summary>
        /// The W down_image
        /// </summary>
        private Bitmap W_down_image = Properties.Resources.W_down;

        /// <summary>
        /// The E_image
        /// </summary>
        private Bitmap E_image = Properties.Resources.E;

        /// <summary>
        /// The R_image
        /// </summary>
        private Bitmap R_image = Properties.Resources.R;

        /// <summary>
        /// The caps lock_image
        /// </summary>
        private Bitmap CapsLock_image = Properties.Resources.CapsLock;

        /// <summary>
        /// The A_image
        /// </summary>
        private Bitmap A_image = Properties.Resources.A;

        /// <summary>
        /// The A down_image
        /// </summary>
        private Bitmap A_down_image = Properties.Resources.A_down;

        /// <summary>
        /// The S_image
        /// </summary>
        private Bitmap S_image = Properties.Resources.S;

        /// <summary>
        /// The S down_image
        /// </summary>
        private Bitmap S_down_image = Properties.Resources.S_down;

        /// <summary>
        /// The D_image
        /// </summary>
        private Bitmap D_image = Properties.Resources.D;

        /// <summary>
        /// The D down_image
        /// </summary>
        private Bitmap D_down_image = Properties.Resources.D_down;

        /// <summary>
        /// The shift_image
        /// </summary>
        private Bitmap Shift_image = Properties.Resources.Shift;

        /// <summary>
        /// The shift down_image
        /// </summary>
        private Bitmap Shift_down_image = Properties.Resources.Shift_down;

        /// <summary>
        /// The Z_image
        /// </summary>
        private Bitmap Z_image = Properties.Resources.Z;

        /// <summary>
        /// The X_image
        /// </summary>
        private Bitmap X_image = Properties.Resources.X;

        /// <summary>
        /// The C_image
        /// </summary>
        private Bitmap C_image = Properties.Resources.C;

        /// <summary>
        /// The joy stick
        /// </summary>
        private Joystick joystick = null;

        /// <summary>
        /// The timer that triggers joystick input processing
        /// </summary>
        private System.Timers.Timer joystickPollTimer = null;

        /// <summary>
        /// The w_pressed
        /// </summary>
        private bool wPressed = false;

        /// <summary>
        /// The a_pressed
        /// </summary>
        private bool aPressed= false;

        /// <summary>
        /// The s_pressed
        /// </summary>
        private bool sPressed = false;

        /// <summary>
        /// The d_pressed
        /// </summary>
        private bool dPressed = false;

        /// <summary>
        /// The shift_pressed
        /// </summary>
        private bool shiftPressed = false;

        /// <summary>
        /// The keyboardobject
        /// </summary>
        private Keyboard keyboard = null;

        /// <summary>
        /// The timer that triggers keyboard input processing
        /// </summary>
        private System.Timers.Timer keyboardPollTimer = null;


        /// <summary>
        /// -1 means no tab has been recorded yet, so the first tab selection never matches a stored
        /// index.
        /// </summary>
        private int currentTabIndex = -1;
        
        private System.ComponentModel.IContainer components = null;

        internal StreamingDataForm(OmniEngine.OmniAPI api)
        {
            omniAPI = api;

            // InitializeComponent must run first, because the picture boxes and charts used below
            // are created there.
            InitializeComponent();

            //Disabled Axis Image
            disabledAxisImage = new Bitmap(100,100);
            // The axis images are 100 by 100 with a cross through the center at 50. The black
            // version marks the axis as disabled, and the green one below is the base image used
            // when it is active.
            Graphics g1 = Graphics.FromImage(disabledAxisImage);
            g1.DrawLine(new Pen(Color.Black, 2), 50, 0, 50, 100);
            g1.DrawLine(new Pen(Color.Black, 2), 0, 50, 100, 50);
            // The gamepad view starts with the disabled image until data arrives, in line with
            // serialPortAxisWasDisconn starting as true.
            serialPortGamePadDataPictureBox.Image = disabledAxisImage;

            //Base Axis Image
            baseAxisImage = new Bitmap(100, 100);
            g1 = Graphics.FromImage(baseAxisImage);
            g1.DrawLine(new Pen(Color.Green, 2), 50, 0, 50, 100);
            g1.DrawLine(new Pen(Color.Green, 2), 0, 50, 100, 50);

            //Step Trigger
            CreateChart(serialPortStepTriggerChart, -1, -2, 3, 1, 1);

            //Base Ring Image
            baseRingImage = new Bitmap(100, 100);
            // The ring circle is centered at (50, 50) with radius 40, so it fits inside the 100 by
            // 100 image with a 10-pixel margin.
            g1 = Graphics.FromImage(baseRingImage);
            DrawCircle(g1, new Pen(Color.Green, 2), 50, 50, 40);

            //Disabled Ring Image
            disabledRingImage = new Bitmap(100, 100);
            g1 = Graphics.FromImage(disabledRingImage);
            DrawCircle(g1, new Pen(Color.Black, 2), 50, 50, 40);
            // The ring view starts with the disabled image until data arrives, in line with
            // serialPortRingWasDisconn starting as true.
            serialPortRingInformationPictureBox.Image = disabledRingImage;

            //Pod 1 Acceleration Chart
            CreateChart(serialPortPod1AccelChart, 0, -3, 3, 1, 3);

            //Pod 1 Gyroscope Chart
            CreateChart(serialPortPod1GyroscopeChart, 0, -10, 10, 2, 3);


            //Pod 2 Acceleration Chart
            CreateChart(serialPortPod2AccelChart, 0, -3, 3, 1, 3);

            //Pod 2 Gyroscope Chart
            CreateChart(serialPortPod2GyroscopeChart, 0, -10, 10, 2, 3);

            //Call the selected index changed function
            mainTabControl_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Creates a chart
        /// </summary>
        private static void CreateChart(System.Windows.Forms.DataVisualization.Charting.Chart chartToCreate, double defaultYvalue , double minY, double maxY, double majorIntervalY, int numberOfSeries)
        {
            //Chart
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            chartArea.AxisX.MajorGrid.LineColor = Color.LightGray;
            // Grid lines and labels every 0.5 give five marks across the two-unit X range.
            chartArea.AxisX.MajorGrid.Interval = 0.5;
            chartArea.AxisX.LabelStyle.Interval = 0.5;
            chartArea.AxisX.MinorGrid.Enabled = false;
            // The X axis is fixed to -2..0, matching the X range of the initial points. If the
            // point spacing changes, this range must change with it.
            chartArea.AxisX.Minimum = -2;
            chartArea.AxisX.Maximum = 0;
            chartArea.AxisX.LabelStyle.Font = new Font("Consolas", 8);
            chartArea.AxisY.MajorGrid.LineColor = Color.LightGray;
            chartArea.AxisY.MinorGrid.LineColor = Color.LightGray;
            // The Y grid and labels use the caller's interval. For example, accel charts use -3..3
            // in steps of 1, and gyro charts use -10..10 in steps of 2.
            chartArea.AxisY.MajorGrid.Interval = majorIntervalY;
            chartArea.AxisY.LabelStyle.Interval = majorIntervalY;
            chartArea.AxisY.MinorGrid.Enabled = false;
            chartArea.AxisY.Minimum = minY;
            chartArea.AxisY.Maximum = maxY;
            chartArea.AxisY.LabelStyle.Font = new Font("Consolas", 8);
            // The chart area is added before the series, so new series attach to this single area
            // by default.
            chartToCreate.ChartAreas.Add(chartArea);

            //Series
            for (int i = 0; i < numberOfSeries; i++)
            {
                // Names are "Series1", "Series2" and so on. The point loop below finds each series
                // by this name, so the name must be set before the series is added.
                string seriesName = "Series" + (i + 1);
                System.Windows.Forms.DataVisualization.Charting.Series series = new System.Windows.Forms.DataVisualization.Charting.Series();
                series.Name = seriesName;
                series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                // X values are typed as Int32 even though the points use fractional X positions
                // from -2 to 0.
                series.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
                // The first series is black, the second blue, and every later one red. With three
                // series this gives black, blue and red.
                series.Color = (i == 0) ? Color.Black : (i == 1) ? Color.Blue : Color.Red;
                chartToCreate.Series.Add(series);
                
                for (int j = 0; j < 180; j++)
                {
                    // Each series starts with 180 points at the default value, spaced 1/90 apart.
                    // X runs from -2.0 (j = 0) up to about -0.011 (j = 179), which fills the -2..0
                    // X axis set above. Later updates can then shift values through a full-width
                    // buffer instead of growing it.
                    chartToCreate.Series[seriesName].Points.AddXY((j / 90.0) - 2.0, defaultYvalue);
                }
            }

            // Invalidate forces a redraw, so the chart shows the default lines before any data
            // arrives.
            chartToCreate.Invalidate();
        }

        /// <summary>
        /// Draws a circle at the specified location
        /// </summary>
        private static void DrawCircle(Graphics g, Pen pen, float centerX, float centerY, float radius)
        {
            // DrawEllipse takes the top-left corner and the size of the bounding box. The center
            // is shifted by the radius and the width and height are twice the radius. For example,
            // center (50, 50) with radius 40 gives a box at (10, 10) sized 80 by 80.
            g.DrawEllipse(pen, centerX - radius, centerY - radius, radius + radius, radius + radius);
        }

        /// <summary>
        /// Draws a radial from the center to the specified angle
        /// </summary>
        private static void DrawRadius(Graphics g, Pen pen, int centerX, int centerY, int radius, double angle)
        {
            int x1, y1;

            // The angle is in degrees, measured clockwise from straight up. Sin gives the X
            // offset, and Cos is subtracted because screen Y grows downward. For example, 90
            // degrees with radius 40 about (50, 50) ends at (90, 50), and 0 degrees ends at (50,
            // 10). The int casts truncate toward zero.
            x1 = (int)(Math.Sin(angle * Math.PI / 180.0) * radius) + centerX;
            y1 = centerY - (int)(Math.Cos(angle * Math.PI / 180.0) * radius);

            g.DrawLine(pen, centerX, centerY, x1, y1);
        }

        /// <summary>
        /// Subscribes to the motion data and raw data events
        /// </summary>
        private void StartSerialPortDataTracking()
        {
            // Each call adds another subscription. Calling this twice without unsubscribing makes
            // each handler run twice per event.
            omniAPI.MotionDataEvents += SetMotionData;
            omniAPI.RawDataEvents += SetRawData;
        }

        /// <summary>
        /// Called when the serialPortSetMotionDataButton button is clicked
        /// </summary>
        private void serialPortSetMotionDataButton_Click(object sender, EventArgs e)
        {
            try
            {
                MotionDataSelection motionData = new MotionDataSelection();
                // Each check box maps one to one onto a field of the selection. Unchecked fields
                // ask the device not to stream that item.
                motionData.Timestamp = serialPortMotionDataTimeStampCheckBox.Checked;
                motionData.StepCount = serialPortMotionDataStepCountCheckBox.Checked;
                motionData.RingAngle = serialPortMotionDataRingAngleCheckBox.Checked;
                motionData.RingDelta = serialPortMotionDataRingDeltaCheckBox.Checked;
                motionData.GamePadData = serialPortMotionDataGamePadDataCheckBox.Checked;
                motionData.GunButtonData = serialPortMotionDataGunButtonDataCheckBox.Checked;
                motionData.StepTrigger = serialPortMotionDataStepTriggerCheckBox.Checked;

                // The request runs on a BackgroundWorker so that the UI thread is not held while
                // the selection is sent. The catch only covers reading the check boxes and
                // starting the worker, not the call made in DoWork.
                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                bw.DoWork += SerialPortSetStreamingMotionData;
                bw.RunWorkerAsync(motionData);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error: Set Button Click", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Called to set the streaming motion data
        /// </summary>
        private void SerialPortSetStreamingMotionData(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The argument must be the MotionDataSelection passed to RunWorkerAsync; any other
            // type makes this cast throw on the worker thread.
            MotionDataSelection Selection = (MotionDataSelection)e.Argument;
            omniAPI.SetStreamingMotionData(Selection);
        }

        /// <summary>
        /// Called when the serialPortSetRawDataButton button is clicked
        /// </summary>
        private void serialPortSetRawDataButton_Click(object sender, EventArgs e)
        {
            try
            {
                // NumericUpDown.Value is a decimal, so the cast truncates it to an int. The pod
                // count is then used both for the buffer length and for the header nibble.
                int PodCount = (int)serialPortPodCountNumericUpDown.Value;
                bool Timestamp = serialPortRawDataTimeStampCheckBox.Checked;

                // The buffer is one header byte followed by the pod masks, packed two per byte.
                // Its length is ceil((2 + PodCount) / 2). For example, 3 pods give ceil(5 / 2) = 3
                // bytes: the header, pods 1 and 2, then pod 3. With 0 pods the buffer holds only
                // the header and the packing loop never runs.
                byte[] PodArray = new byte[(int)Math.Ceiling((2 + PodCount) / 2.0)];
                // The header byte keeps the pod count in the upper nibble and the timestamp flag
                // in bit 0. For example, 2 pods with timestamps give (2 << 4) + 1 = 0x21. The byte
                // cast keeps only the low 8 bits, so a pod count above 15 loses its upper bits.
                PodArray[0] = (byte)((PodCount << 4) + (Timestamp ? 1 : 0));

                // These four flags become the per-pod mask below: gyro is 8, accel is 4,
                // quaternion is 2 and frame number is 1. The mask therefore always fits in one
                // nibble, and every pod gets the same mask.
                bool Quat = serialPortRawDataQuaternionCheckBox.Checked;
                bool Accel = serialPortRawDataAccelerometerCheckBox.Checked;
                bool Gyro = serialPortRawDataGyroscopeCheckBox.Checked;
                bool Frame = serialPortRawDataFrameNumberCheckBox.Checked;

                //Forumlate Pod Mask
                byte PodMask = (byte)((Gyro ? 8 : 0) +
                    (Accel ? 4 : 0) +
                    (Quat ? 2 : 0) +
                    (Frame ? 1 : 0));

                //Pack two pod masks into each byte
                for (int i = 2; i < 2 + PodCount; i += 2)
                {
                    // Each pass fills byte i / 2. When a second pod remains, the mask goes into
                    // both nibbles. Otherwise, for the last pod of an odd count, it goes only into
                    // the high nibble and the low nibble stays 0. With 3 pods, i = 2 fills byte 1
                    // with both masks, and i = 4 fills byte 2 with just the high nibble.
                    if (2 + PodCount > i + 1)
                        PodArray[i / 2] = (byte)((PodMask << 4) + PodMask);
                    else
                        PodArray[i / 2] = (byte)(PodMask << 4);
                }

                // The packed bytes are handed over as they stand. The header layout and nibble
                // order above must match what RawDataSelection and the device expect.
                RawDataSelection Selection = new RawDataSelection(PodArray);

                // The request runs on a BackgroundWorker so that sending it does not block the UI
                // thread. The surrounding catch only covers reading the controls and building the
                // selection. Anything thrown inside DoWork goes to the worker's completion result,
                // not to this catch.
                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                bw.DoWork += SerialPortSetStreamingRawData;
                bw.RunWorkerAsync(Selection);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error: Set Button Click", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Called to set the streaming raw data
        /// </summary>
        private void SerialPortSetStreamingRawData(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The argument must be the RawDataSelection passed to RunWorkerAsync; any other type
            // makes this cast throw on the worker thread.
            RawDataSelection Selection = (RawDataSelection)e.Argument;
            omniAPI.SetStreamingRawData(Selection);
        }
    }
}
