using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OmniCommon;
using OmniCommon.Messages;
using OmniConfig.FormsMediumUI;
using OmniEngine;
using Xunit;
using static OmniConfig.Tests.MainWindowFixture;

namespace OmniConfig.Tests
{
    /// <summary>
    /// The jobs on the Omni and its pods, through the running program and the device stand-in.
    /// </summary>
    [Collection("MainWindow")]
    public class OmniJobsTests
    {
        private readonly MainWindowFixture app;

        public OmniJobsTests(MainWindowFixture fixture)
        {
            app = fixture;
        }

        private Image Shown(string pictureBox)
        {
            return (Image)app.Window.Invoke(new Func<Image>(() => Field<PictureBox>(app.Window, pictureBox).Image));
        }

        private bool Connected()
        {
            return new OmniInfoLimited(app.Api.GetOmniData()).ConnectionStatus == OmniConnectionStatus.Connected;
        }

        /// <summary>
        /// A click on a control (the program's buttons are labels).
        /// </summary>
        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private void OnUi(Action action)
        {
            app.Window.Invoke(action);
        }

        /// <summary>
        /// Starts an action on the UI thread that opens a modal form (or none: the form comes by
        /// itself), waits for the form and answers it there; false when none came.
        /// </summary>
        private bool Answer<T>(Action open, Action<T> answer, int seconds = 5) where T : Form
        {
            if (open != null)
                app.Window.BeginInvoke(open);
            T form = null;
            if (!MainWindowFixture.WaitFor(() => (form = (T)app.Window.Invoke(new Func<T>(() => Application.OpenForms.OfType<T>().LastOrDefault()))) != null, seconds))
                return false;
            OnUi(() => answer(form));
            return true;
        }

        private bool CloseBox(int seconds = 5)
        {
            return Answer<OmniTitledMessageBox>(null, box => box.Close(), seconds);
        }

        /// <summary>
        /// The Advanced window's panel, as a double-click on a device's image opens it.
        /// </summary>
        private Control AdvancedPanel(AdvancedPanels panel)
        {
            Form window = app.Window;
            return (Control)window.Invoke(new Func<Control>(() =>
            {
                window.GetType().GetMethod("TryOpenAdvanced", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { panel, true });
                return Field<Control>(Field<Form>(window, "AdvancedForm"), "informationPanel");
            }));
        }

        private string LabelText(Control owner, string label)
        {
            return (string)app.Window.Invoke(new Func<string>(() => Field<Label>(owner, label).Text));
        }

        /// <summary>
        /// Picks a mode from the main window's mode drop-down; a box the pick opens is read and
        /// closed, and its text returned. The box's message row must hold the whole text.
        /// </summary>
        private string PickMode(string menuItem)
        {
            ToolStripItem item = Field<ToolStripItem>(app.Window, menuItem);
            string text = null;
            bool fits = true;
            Answer<OmniTitledMessageBox>(() => item.PerformClick(), box =>
            {
                Label message = Field<Label>(box, "messageOmniLabel");
                text = message.Text;
                using (Graphics g = message.CreateGraphics())
                    fits = message.Height >= (int)g.MeasureString(text, message.Font).Height;
                box.Close();
            }, 3);
            Assert.True(fits);
            return text;
        }

        [Fact]
        public void LiveStatusShowsTheOmniAndPods()
        {
            PreLoadedImages images = Field<PreLoadedImages>(app.Window, "images");
            Assert.True(MainWindowFixture.WaitFor(() => Shown("omniStatusPictureBox") == images.OMNI_GREEN_NOUPDATES));
            // Pipe 2 is the left pod, pipe 1 the right; both report 85 % and -45 dBm.
            Assert.True(MainWindowFixture.WaitFor(() => Shown("pod1BatteryPictureBox") == images.BATTERY_3BARS && Shown("pod2BatteryPictureBox") == images.BATTERY_3BARS));
            Assert.Same(images.RSSI_4BARS, Shown("pod1RSSIPictureBox"));
            Assert.Same(images.RSSI_4BARS, Shown("pod2RSSIPictureBox"));

            // Unplugged: the Omni's port is gone from the device registry.
            Environment.SetEnvironmentVariable("OMNI_DEVICE_PORT", app.Omni.Path + ".gone");
            try
            {
                Assert.True(MainWindowFixture.WaitFor(() => Shown("omniStatusPictureBox") == images.OMNI_GRAY));
                // The radio pods go with it; the wired pod stays, shown on the left with its USB link.
                Assert.True(MainWindowFixture.WaitFor(() => Shown("pod2StatusPictureBox") == images.POD_GRAY && Shown("pod2BatteryPictureBox") == null));
                Assert.Same(images.USB_GREEN, Shown("pod1RSSIPictureBox"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("OMNI_DEVICE_PORT", app.Omni.Path);
            }
            Assert.True(MainWindowFixture.WaitFor(() => Shown("omniStatusPictureBox") == images.OMNI_GREEN_NOUPDATES, 40));
        }

        [Fact]
        public void GameModeReachesTheOmni()
        {
            Assert.True(MainWindowFixture.WaitFor(Connected));
            try
            {
                string box = PickMode("gameModeBluetoothOmniToolStripMenuItem");
                Assert.Contains("OmniV001-OMNI000000", box);
                Assert.True(MainWindowFixture.WaitFor(() => app.Omni.Bluetooth == (byte)BluetoothState.KeyboardConnected));
                // The stand-in's reply is what the program keeps.
                Assert.True(MainWindowFixture.WaitFor(() => app.Api.GetOmniData().BTState == BluetoothState.KeyboardConnected));
                Assert.Equal(OmniModeList.Bluetooth, app.Api.GetOmniData().GamePadMode);
            }
            finally
            {
                Assert.Null(PickMode("gameModeGamepadOmniToolStripMenuItem"));
            }
            Assert.True(MainWindowFixture.WaitFor(() => app.Omni.Bluetooth == (byte)BluetoothState.BluetoothDisconnected));
            Assert.Equal(OmniModeList.Gamepad, app.Api.GetOmniData().GamePadMode);
        }

        [Fact]
        public void OmniSettingsReachTheOmniAndReadBack()
        {
            Assert.True(MainWindowFixture.WaitFor(Connected));
            Control panel = AdvancedPanel(AdvancedPanels.Omni);
            try
            {
                Assert.True(Answer<NameChangeForm>(() => Click(Field<Control>(panel, "changeNameOmniButton")), form =>
                {
                    Field<OmniTextBox>(form, "nameOmniTextBox").Text = "Lab Omni";
                    Click(Field<Control>(form, "okayOmniButton"));
                }));
                Assert.True(MainWindowFixture.WaitFor(() => app.Api.GetOmniData().DisplayName == "Lab Omni"));

                // The bar runs from low power on the left to high on the right. It sends its value
                // half a second after the change, so it goes before the channel change, whose
                // replies redraw the bar.
                OnUi(() => Field<TrackBar>(panel, "powerLevelOmniTrackBar").Value = 5);
                Assert.True(CloseBox());
                Assert.True(MainWindowFixture.WaitFor(() => app.Omni.PowerLevel == 1 && app.Api.GetOmniData().OutputPower == nrf_raft_tx_power_t.nrf_raft_tx_power__0_dbm.ToString()));

                OnUi(() => Field<OmniTrackBar>(Field<Control>(panel, "sensitivityOmniTrackBarWithLabel"), "valueOmniTrackBar").Value = 1.5f);
                Assert.True(MainWindowFixture.WaitFor(() => app.Omni.Sensitivity == 1.5f && app.Api.GetSensitivity() == 1.5f));

                OnUi(() => Field<CheckBox>(panel, "forwardOnlyOmniCheckBox").Checked = true);
                Assert.True(MainWindowFixture.WaitFor(() => app.Omni.GamepadMode == (byte)OmniMode.OmniMode_Gamepad_Forward_Only && app.Api.GetOmniData().ForwardOnly));

                Assert.True(Answer<ChangeOmniSelectionForm>(() => Click(Field<Control>(panel, "changeOmniSelectionOmniButton")), form =>
                {
                    Field<NumericUpDown>(form, "omniSelecttionNumericUpDown").Value = 3;
                    Click(Field<Control>(form, "setOmniButton"));
                }));
                Assert.True(CloseBox());
                // The radio keeps the 0-based selection and answers it back.
                Assert.True(MainWindowFixture.WaitFor(() => app.Omni.Selection == 2 && app.Api.GetOmniData().OmniSelection == "3"));
            }
            finally
            {
                app.Api.SetOmniSelector(1, RadioNumber.RadioNumber_2);
                app.Api.SetPowerLevel(nrf_raft_tx_power_t.nrf_raft_tx_power__4_dbm);
                app.Api.SetSensitivity(1);
                app.Api.SetForwardOnlyMode(false);
                OnUi(() => ((MediumMainForm)app.Window).CloseAdvancedForm());
            }
            Assert.True(MainWindowFixture.WaitFor(() => app.Omni.Selection == 0 && app.Omni.PowerLevel == 0 && app.Omni.Sensitivity == 1 && app.Omni.GamepadMode == (byte)OmniMode.OmniGamepad));
        }

        [Fact]
        public void PodPanelsAndStreamingPanelShowTheDevice()
        {
            Assert.True(MainWindowFixture.WaitFor(Connected));
            byte motion = app.Omni.Channels[0].Motion.ToByte();
            try
            {
                // Pod 2 is the right pod: the radio pod on pipe 1.
                Control pod = AdvancedPanel(AdvancedPanels.Pod2);
                Assert.True(MainWindowFixture.WaitFor(() => LabelText(pod, "serialNumberDataOmniLabel") == "POD000017"));
                Assert.Equal("85%", LabelText(pod, "batteryDataOmniLabel"));
                Assert.Equal("02:4F:4D:4E:49:11", LabelText(pod, "macAddressDataOmniLabel"));
                // Asking again for the pod that is shown keeps its panel.
                Assert.Same(pod, AdvancedPanel(AdvancedPanels.Pod2));

                Control streaming = AdvancedPanel(AdvancedPanels.Streaming);
                OnUi(() => Click(Field<Control>(streaming, "startStreamingOmniButton")));
                Assert.True(MainWindowFixture.WaitFor(() => app.Omni.Channels[0].Motion.ToByte() == 0x7F));
                // The step count and the ring angle arrive.
                Label[] values = Field<Label[]>(streaming, "valueOmniLabels");
                Assert.True(MainWindowFixture.WaitFor(() => (bool)app.Window.Invoke(new Func<bool>(() => values[1].Text != "--" && values[2].Text != "--"))));
            }
            finally
            {
                app.Api.SetStreamingMotionData(new MotionDataSelection(motion));
                OnUi(() => ((MediumMainForm)app.Window).CloseAdvancedForm());
            }
        }

        [Fact]
        public void RotationManagerAssignsThePodsToTheOmni()
        {
            Assert.True(MainWindowFixture.WaitFor(() => Connected() && app.Api.GetWiredPodData().Any(p => p.Connected)));
            // The wired pod was moved to another Omni's selection (6, kept 0-based).
            app.WiredPod.Receive(new OmniResponseMessage(MessageType.OmniSetRaftConfigurationMessageResponse) { Payload = new byte[] { 6, 0xE8, 3, 4, 3, 0, 0, 2, 100, 0 } }.Encode(), new OmniDevice.Channel("test", frame => { }));
            Assert.Equal(5, app.WiredPod.Selection);

            var window = (MediumMainForm)app.Window;
            OnUi(() => window.RotationManager_Click(null, null));
            try
            {
                Form rotation = Field<Form>(window, "RotationManagerForm");
                Control omni = (Control)window.Invoke(new Func<Control>(() => Field<Control>(rotation, "omniListOmniTableLayoutPanel").Controls.OfType<MediumAbbrAggControl>().Single()));
                OnUi(() => Click(Field<Control>(omni, "assignPodsOmniButton")));
                Assert.True(MainWindowFixture.WaitFor(() => app.WiredPod.Selection == 0));
            }
            finally
            {
                OnUi(() => window.CloseRotationManagerForm());
            }
        }

        [Fact]
        public void UnpluggedOmniTakesNoModeChange()
        {
            Assert.True(MainWindowFixture.WaitFor(Connected));
            Environment.SetEnvironmentVariable("OMNI_DEVICE_PORT", app.Omni.Path + ".gone");
            try
            {
                Assert.True(MainWindowFixture.WaitFor(() => !Connected()));
                Assert.Throws<InvalidOperationException>(() => app.Api.ChangeMode(OmniModeList.Keyboard));
                Assert.True(MainWindowFixture.WaitFor(() => !(bool)app.Window.Invoke(new Func<bool>(() => Field<ToolStrip>(app.Window, "omniModeToolStrip").Enabled))));
            }
            finally
            {
                Environment.SetEnvironmentVariable("OMNI_DEVICE_PORT", app.Omni.Path);
            }
            Assert.True(MainWindowFixture.WaitFor(Connected, 40));
        }

        /// <summary>
        /// The Omni's rename dialog, started on "Lab Omni": names are cleaned of all but letters,
        /// digits and single spaces; the same name gives no result; an empty one is refused with
        /// a box.
        /// </summary>
        [Theory]
        [InlineData("New-Name!", "NewName", false)]
        [InlineData("  Lab   Omni ", "", false)]
        [InlineData("", "", true)]
        public void RenameDialogChecksTheName(string typed, string result, bool refused)
        {
            NameChangeForm form = (NameChangeForm)app.Window.Invoke(new Func<NameChangeForm>(() =>
                new NameChangeForm(new CustomFonts(), NameChangeFormType.Omni, new CommandLineEnables(), new LocalizationManager(Languages.en), null, "Lab Omni")));
            OnUi(() => Field<OmniTextBox>(form, "nameOmniTextBox").Text = typed);
            app.Window.BeginInvoke(new Action(() => Click(Field<Control>(form, "okayOmniButton"))));
            Assert.Equal(refused, CloseBox(2));
            Assert.Equal(result, form.ReturnData);
            OnUi(form.Dispose);
        }

        /// <summary>
        /// The radio reports a 0-based selection of 13; a kept selection that names the same
        /// radio setting stays, any other gives way to the reported one.
        /// </summary>
        [Theory]
        [InlineData("15", 1, "15")]
        [InlineData("15", 2, "3")]
        [InlineData("Unknown", 4, "5")]
        public void ReportedSelectionReadsBack(string kept, int reported, string shown)
        {
            var omni = new CompleteOmniData { OmniSelection = kept };
            omni.SetInfo(new RaftUnivProtocolInfo { OmniDefinition = reported });
            Assert.Equal(shown, omni.OmniSelection);
        }

        /// <summary>
        /// The main window and the pod panels place the radio pod of pipe 2 on the left and of
        /// pipe 1 on the right; with no radio pod, wired pods fill the left then the right.
        /// </summary>
        [Fact]
        public void PodsTakeTheirSides()
        {
            Func<string, string, string, CompletePodData> pod = (mac, pipe, port) => new CompletePodData { MACAddress = mac, Pipe = pipe, ComPort = port };
            var wireless = new PodsInfoLimited(new List<CompletePodData> { pod("A", "1", ""), pod("B", "2", ""), pod("C", "", "/dev/pts/9") });
            Assert.Equal(new[] { "B", "A" }, new[] { wireless.Left.MAC, wireless.Right.MAC });
            Assert.Equal(PodStatus.Wireless_SinglePod, wireless.Left.Status);

            var wired = new PodsInfoLimited(new List<CompletePodData> { pod("C", "", "/dev/pts/9"), pod("D", "", "/dev/pts/10") });
            Assert.Equal(new[] { "C", "D" }, new[] { wired.Left.MAC, wired.Right.MAC });
            Assert.Equal(PodStatus.Wired_SinglePod, wired.Left.Status);
        }

        /// <summary>
        /// Battery levels are fractions; signal is in dBm, and a pod on USB shows the USB image.
        /// </summary>
        [Theory]
        [InlineData(false, false, 0.9, "BATTERY_GRAY")]
        [InlineData(true, true, 0.1, "BATTERY_CHARGE")]
        [InlineData(true, false, 0.2, "BATTERY_DEAD")]
        [InlineData(true, false, 0.85, "BATTERY_3BARS")]
        [InlineData(true, false, 1.0, "BATTERY_4BARS")]
        public void BatteryImages(bool known, bool charging, double level, string image)
        {
            var images = new PreLoadedImages();
            Assert.Same(typeof(PreLoadedImages).GetField(image, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(images), images.GetBatteryImage(known, charging, level));
        }

        [Theory]
        [InlineData(true, -95, "USB_GREEN")]
        [InlineData(false, int.MinValue, "RSSI_0BARS")]
        [InlineData(false, -95, "RSSI_1BARS")]
        [InlineData(false, -60, "RSSI_3BARS")]
        [InlineData(false, -45, "RSSI_4BARS")]
        public void SignalImages(bool usb, int rssi, string image)
        {
            var images = new PreLoadedImages();
            Assert.Same(typeof(PreLoadedImages).GetField(image, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(images), images.GetRSSIImage(usb, rssi));
        }
    }
}
