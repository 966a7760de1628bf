using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using OmniCommon;
using OmniCommon.Messages;
using OmniConfig.FormsEngineeringData;
using OmniEngine;
using Xunit;
using static OmniConfig.Tests.MainWindowFixture;

namespace OmniConfig.Tests
{
    /// <summary>
    /// The engineering tools (TOOLS.ENG) and the software motion driver, used through the
    /// program's own windows and engine with the fixture's Omni, its two radio pods and the wired
    /// pod.
    /// </summary>
    [Collection("MainWindow")]
    public class EngineeringJobsTests
    {
        private readonly MainWindowFixture window;

        public EngineeringJobsTests(MainWindowFixture fixture)
        {
            window = fixture;
        }

        private void OnUi(Action action)
        {
            window.Window.Invoke(action);
        }

        /// <summary>
        /// Builds the tool on the window's UI thread and shows it as the menu does (without
        /// blocking the test in its dialog loop).
        /// </summary>
        private T Open<T>(Func<T> create) where T : Form
        {
            T form = null;
            OnUi(() => { form = create(); form.Show(window.Window); });
            return form;
        }

        [Fact]
        public void SelectFirmwareFlashesTheWiredPodWhichComesBack()
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { ":10000000000102030405060708090A0B0C0D0E0F78", ":00000001FF" });
            string port = window.WiredPod.Path;
            SelectFirmwareForm form = Open(() => new SelectFirmwareForm(window.Api));
            OnUi(() =>
            {
                Field<TextBox>(form, "fileTextBox").Text = file;
                Field<ComboBox>(form, "targetComboBox").SelectedItem = "Pod";
                Field<Button>(form, "sendButton").PerformClick();
            });

            // The pod restarts out of its bootloader and is found again on its port.
            TextBox messages = Field<TextBox>(form, "messagesTextBox");
            Assert.True(WaitFor(() => messages.Text.Contains("Pod.Restarting;8;8"), 60), messages.Text);
            Assert.True(WaitFor(() => window.Api.GetWiredPodData().Any(p => p.ComPort == port && p.ErrorState == OmniErrors.OK)));
            OnUi(form.Close);
        }

        /// <summary>
        /// The engine reads a reply it did not ask for only while it waits for nothing else.
        /// </summary>
        private bool Idle()
        {
            return Field<object>(window.Api, "omniState").ToString() == "Connected";
        }

        /// <summary>
        /// Sends from a comms tester until the effect shows: the engine may be busy again by the
        /// time the reply comes, and then lets it go.
        /// </summary>
        private void SendUntil(Action send, Func<bool> done)
        {
            for (int tries = 0; tries < 3 && !done(); tries++)
            {
                Assert.True(WaitFor(Idle));
                OnUi(send);
                WaitFor(done, 5);
            }
            Assert.True(done());
        }

        [Fact]
        public void CommsTestersSendAGenericMessageAndTheEngineReadsTheReply()
        {
            CommsTesterRawForm raw = Open(() => new CommsTesterRawForm(window.Api));
            // Mode 0 is forward-only: the device takes it and its reply sets the Omni's flag.
            SendUntil(() =>
            {
                Field<TextBox>(raw, "msgTypeTextBox").Text = "0x98";
                Field<TextBox>(raw, "payloadTextBox").Text = "0";
                Field<ComboBox>(raw, "threadComboBox").Text = "OmniSerialThread";
                Field<Button>(raw, "sendButton").PerformClick();
            }, () => window.Omni.GamepadMode == 0 && window.Api.GetOmniData().ForwardOnly);
            OnUi(raw.Close);

            CommsTesterNotRawForm notRaw = Open(() => new CommsTesterNotRawForm(window.Api));
            SendUntil(() =>
            {
                Field<ComboBox>(notRaw, "msgTypeComboBox").Text = "ChangeGamePadMode";
                Field<TextBox>(notRaw, "payloadTextBox").Text = "1";
                Field<ComboBox>(notRaw, "threadComboBox").Text = "OmniSerialThread";
                Field<ComboBox>(notRaw, "pipeComboBox").Text = "0";
                Field<Button>(notRaw, "sendButton").PerformClick();
            }, () => window.Omni.GamepadMode == 1 && !window.Api.GetOmniData().ForwardOnly);
            OnUi(notRaw.Close);
        }

        [Fact]
        public void FccTestingEnablesTheTestModeThenSetsIt()
        {
            // The main window shows the engine's notices as balloons of its tray icon.
            Func<string> notices = () => (string)window.Window.Invoke(new Func<string>(() =>
                string.Join("\n", Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "BalloonWindow").Select(f => f.Text))));
            FCCTestForm form = Open(() => new FCCTestForm(window.Api));
            try
            {
                OnUi(() => Field<Button>(form, "enableButton").PerformClick());
                Assert.True(WaitFor(() => notices().Contains("FCC Test Mode Enabled")), notices());
                OnUi(() =>
                {
                    Field<NumericUpDown>(form, "frequencyChannelNumericUpDown").Value = 5;
                    Field<NumericUpDown>(form, "powerLevelNumericUpDown").Value = 3;
                    Field<Button>(form, "setTestModeButton").PerformClick();
                });
                Assert.True(WaitFor(() => notices().Contains("Ch: 5, Power: 3")), notices());
            }
            finally
            {
                OnUi(form.Close);
            }
        }

        /// <summary>
        /// The form's radio is the engine's default for the Omni setters, the first radio (pipe
        /// 8); each change runs to its end, so the next one is not left queued behind it.
        /// </summary>
        [Fact]
        public void RaftUnivConfigChangesTheOmniOnItsFirstRadio()
        {
            RaftUnivConfigForm form = Open(() => new RaftUnivConfigForm(window.Api));
            NumericUpDown maxReTransmit = Field<NumericUpDown>(form, "maxReTransmitNumericUpDown");
            Button set = null;
            OnUi(() => set = Field<TableLayoutPanel>(form, "mainTableLayoutPanel").Controls.OfType<Button>().First(b => (int)b.Tag == 3));
            foreach (int value in new[] { 5, 3 })
            {
                OnUi(() => { maxReTransmit.Value = value; set.PerformClick(); });
                Assert.True(WaitFor(() => window.Api.GetOmniData().MaxReTransmit == value.ToString()));
            }
            OnUi(form.Close);
        }

        [Fact]
        public void AdvancedInformationRenamesOmniAndPodAndSetsTheSelection()
        {
            string oldName = window.Api.GetOmniData().DisplayName;
            int oldSelection = window.Omni.Selection + 1;
            AdvancedInformationForm form = Open(() => new AdvancedInformationForm(window.Api, new PreLoadedImages()));
            Rename(Field<Button>(form, "omniChangeNameButton"), "Lab Omni");
            Assert.True(WaitFor(() => window.Api.GetOmniData().DisplayName == "Lab Omni"));
            Rename(Field<Button>(form, "podChangeNameButton"), "Left One");
            Assert.True(WaitFor(() => window.Api.GetWiredPodData().Any(p => p.DisplayName == "Left One")));
            Assert.True(WaitFor(() => Field<Label>(form, "podLocationAssignmentDataLabel").Text == "Left Foot"));

            OnUi(() =>
            {
                Field<NumericUpDown>(form, "omniSelectionNumericUpDown").Value = 4;
                Field<Button>(form, "omniSelectionSetButton").PerformClick();
            });
            Assert.True(WaitFor(() => window.Omni.Selection == 3 && window.Api.GetOmniData().OmniSelection == "4"));

            OnUi(form.Close);
            window.Api.SetOmniName(oldName);
            window.Api.SetOmniSelector(oldSelection);
            Assert.True(WaitFor(() => window.Omni.Selection == oldSelection - 1));
        }

        /// <summary>
        /// Clicks a Change Name button, then answers the name dialog it opens.
        /// </summary>
        private void Rename(Button button, string name)
        {
            window.Window.BeginInvoke(new Action(button.PerformClick));
            NameChangeForm dialog = null;
            Assert.True(WaitFor(() => (dialog = Application.OpenForms.OfType<NameChangeForm>().FirstOrDefault()) != null));
            OnUi(() =>
            {
                Field<OmniTextBox>(dialog, "nameOmniTextBox").Text = name;
                typeof(NameChangeForm).GetMethod("okayOmniButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, null });
            });
            Assert.True(WaitFor(() => !Application.OpenForms.OfType<NameChangeForm>().Any()));
        }

        [Fact]
        public void StreamingDataShowsSerialAndHidDataLiveAndNoInputDevices()
        {
            StreamingDataForm form = Open(() => new StreamingDataForm(window.Api));
            try
            {
                // Serial port tab: all motion fields and both pods' raw data.
                OnUi(() => Field<Button>(form, "serialPortSetMotionDataButton").PerformClick());
                OnUi(() => Field<Button>(form, "serialPortSetRawDataButton").PerformClick());
                Assert.True(WaitFor(() => Field<TextBox>(form, "serialPortMotionDataStepCountTextBox").Text != "--"
                                          && Field<TextBox>(form, "serialPortPod2FrameTextBox").Text != "--"));

                // HID tab: its own selection, asked through OmniHid; one pod's flags go in the
                // high nibble of the last byte.
                OnUi(() => Field<TabControl>(form, "mainTabControl").SelectedIndex = 1);
                Assert.True(WaitFor(() => Field<object>(form, "hid") != null));
                OnUi(() =>
                {
                    Field<Button>(form, "hidSetMotionDataButton").PerformClick();
                    Field<NumericUpDown>(form, "hidPodCountNumericUpDown").Value = 1;
                    Field<Button>(form, "hidSetRawDataButton").PerformClick();
                });
                Assert.True(WaitFor(() => Field<TextBox>(form, "hidMotionDataRingAngleTextBox").Text != "--"
                                          && Field<TextBox>(form, "hidPod1FrameNumberTextBox").Text != "--"));
                Assert.Equal(new byte[] { 0x11, 0xF0 }, window.Hid.Channel.Raw);

                // Processed inputs tab: DirectInput finds no gamepad.
                OnUi(() => Field<TabControl>(form, "mainTabControl").SelectedIndex = 2);
                Assert.True(WaitFor(() => Field<int>(form, "currentTabIndex") == 2));
                Assert.Empty(Field<ComboBox>(form, "processedGamepadComboBox").Items);
            }
            finally
            {
                OnUi(form.Close);
                window.Api.SetStreamingMotionData(new MotionDataSelection { StepTrigger = true, GamePadData = true });
                window.Api.SetStreamingRawData(RawDataSelection.AllOff());
                window.Hid.Channel.Motion = MotionDataSelection.AllOff();
                window.Hid.Channel.Raw = RawDataSelection.AllOff().ToBytes();
            }
        }

        /// <summary>
        /// The stand-in walks forward (gamepad Y 0): the driver holds W in keyboard mode and sends
        /// the stick in gamepad mode.
        /// </summary>
        [Fact]
        public void SoftwareDriverSendsKeyboardAndGamepadReports()
        {
            try
            {
                window.Api.ChangeMode(OmniModeList.Keyboard);
                Assert.True(WaitFor(() => window.Hid.LastReport == "00-01-00-1A"), window.Hid.LastReport);
            }
            finally
            {
                window.Api.ChangeMode(OmniModeList.Gamepad);
            }
            Assert.True(WaitFor(() => window.Hid.LastReport != null && window.Hid.LastReport.StartsWith("00-00-7F-")), window.Hid.LastReport);
        }
    }

    /// <summary>
    /// The program started with the diagnostic flags, as its own run: IOI, -DA (every file-data
    /// log), MS7F (every motion field) and RS21FF (raw data of two pods) from the start.
    /// </summary>
    public sealed class DiagnosticRunFixture : IDisposable
    {
        internal readonly MainWindowFixture Run;
        private readonly KeptFile ioiLog = new KeptFile(IoiLog);

        internal static readonly string IoiLog = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
            + "\\Lorvirex\\Omni Connect\\logs\\" + string.Format("ioi {0:yyyy.MM.dd}.log", DateTime.Now);
        /// <summary>
        /// The code's C:\Temp\data_*.txt, with slashes: Mono's MONO_IOMAP maps the program's
        /// backslashes when it writes, but not a test's when it looks for the file.
        /// </summary>
        internal static readonly string[] DataLogs = { "C:/Temp/data_serial.txt", "C:/Temp/data_serial_pod.txt",
            "C:/Temp/data_states.txt", "C:/Temp/data_gameData_motion.txt", "C:/Temp/data_gameData_raw.txt" };

        public DiagnosticRunFixture()
        {
            // The folder the logs are written to, as a user makes it first.
            Directory.CreateDirectory("C:/Temp");
            DeleteLogs();
            MainWindowFixture.OwnHidPort();
            Run = new MainWindowFixture("IOI", "-DA", "MS7F", "RS21FF");
        }

        private static void DeleteLogs()
        {
            foreach (string log in DataLogs)
                File.Delete(log);
        }

        public void Dispose()
        {
            Run.Dispose();
            Environment.SetEnvironmentVariable("OMNI_HID_PORT", null);
            DeleteLogs();
            ioiLog.Dispose();
        }
    }

    [CollectionDefinition("DiagnosticRun")]
    public class DiagnosticRunCollection : ICollectionFixture<DiagnosticRunFixture> { }

    [Collection("DiagnosticRun")]
    public class DiagnosticLogsTests
    {
        private static string Read(string file)
        {
            if (!File.Exists(file))
                return "";
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                return reader.ReadToEnd();
        }

        [Fact]
        public void FlagsWriteTheTrafficToTheLogsTheCodeNames()
        {
            string[] expected = { "Omni Connected; SN: OMNI000000", " - W - xEF", " - W - xEF", "Omni - Initializing to Connected", "StepCount: ", "Pod2 Frame: " };
            string[] logs = new[] { DiagnosticRunFixture.IoiLog }.Concat(DiagnosticRunFixture.DataLogs).ToArray();
            Assert.True(MainWindowFixture.WaitFor(() => logs.Zip(expected, (log, text) => Read(log).Contains(text)).All(found => found), 30),
                string.Join(", ", logs.Where((log, i) => !Read(log).Contains(expected[i]))));
        }
    }

    public class DiagnosticFlagsTests
    {
        [Theory]
        [InlineData("-DA", "OQ OS PQ PS ST M R")]
        [InlineData("-DPSM", "PS M")]
        public void DataLogFlagsTurnOnTheirLogs(string flag, string logs)
        {
            var clens = new CommandLineEnables(new[] { flag });
            string on = string.Join(" ", new[] {
                clens.EnableFileDataOmniQueue ? "OQ" : null, clens.EnableFileDataOmniSerial ? "OS" : null,
                clens.EnableFileDataPodQueue ? "PQ" : null, clens.EnableFileDataPodSerial ? "PS" : null,
                clens.EnableFileDataStateMachine ? "ST" : null, clens.EnableFileDataStreamingMotion ? "M" : null,
                clens.EnableFileDataStreamingRaw ? "R" : null }.Where(s => s != null));
            Assert.Equal(logs, on);
        }

        [Theory]
        [InlineData("MS7F", 0x7F)]
        [InlineData("MS7", 0)]
        [InlineData("-MSZZ", 0)]
        public void MotionSelectionIsTwoHexDigits(string flag, byte selection)
        {
            Assert.Equal(selection, new CommandLineEnables(new[] { flag }).MotionSelection.ToByte());
        }

        [Theory]
        [InlineData("RS3ABC1", new byte[] { 0x3A, 0xBC, 0x10 })]
        [InlineData("-RS21FF", new byte[] { 0x21, 0xFF })]
        [InlineData("RS3ABC12", new byte[] { 0x00 })]
        public void RawSelectionLengthIsItsFirstDigit(string flag, byte[] selection)
        {
            Assert.Equal(selection, new CommandLineEnables(new[] { flag }).RawSelection.ToBytes());
        }
    }
}
