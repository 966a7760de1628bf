using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OmniCommon;
using OmniCommon.Messages;
using OmniEngine;
using Xunit;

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

        /// <summary>
        /// A private field of a window or control.
        /// </summary>
        private static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private Image Shown(string pictureBox)
        {
            return (Image)app.Window.Invoke(new Func<Image>(() => Get<PictureBox>(app.Window, pictureBox).Image));
        }

        private bool Connected()
        {
            return new OmniInfoLimited(app.Api.GetOmniData()).ConnectionStatus == OmniConnectionStatus.Connected;
        }

        [Fact]
        public void LiveStatusShowsTheOmniAndPods()
        {
            PreLoadedImages images = Get<PreLoadedImages>(app.Window, "images");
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

        /// <summary>
        /// Picks a mode from the main window's mode drop-down; a box the pick opens is read and
        /// closed, and its text returned.
        /// </summary>
        private string PickMode(string menuItem)
        {
            Form window = app.Window;
            ToolStripItem item = Get<ToolStripItem>(window, menuItem);
            window.BeginInvoke(new Action(() => item.PerformClick()));
            Form box = null;
            MainWindowFixture.WaitFor(() => (box = (Form)window.Invoke(new Func<Form>(() => Application.OpenForms.OfType<OmniTitledMessageBox>().FirstOrDefault()))) != null, 3);
            if (box == null)
                return null;
            return (string)window.Invoke(new Func<string>(() => { string text = Get<Label>(box, "messageOmniLabel").Text; box.Close(); return text; }));
        }

        [Fact]
        public void GameModeReachesTheOmni()
        {
            Assert.True(MainWindowFixture.WaitFor(() => Connected()));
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
        private bool Answer<T>(Action open, Action<T> answer) where T : Form
        {
            if (open != null)
                app.Window.BeginInvoke(open);
            T form = null;
            if (!MainWindowFixture.WaitFor(() => (form = (T)app.Window.Invoke(new Func<T>(() => Application.OpenForms.OfType<T>().LastOrDefault()))) != null, 5))
                return false;
            OnUi(() => answer(form));
            return true;
        }

        private bool CloseBox()
        {
            return Answer<OmniTitledMessageBox>(null, box => box.Close());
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
                return Get<Control>(Get<Form>(window, "AdvancedForm"), "informationPanel");
            }));
        }

        [Fact]
        public void OmniSettingsReachTheOmniAndReadBack()
        {
            Assert.True(MainWindowFixture.WaitFor(Connected));
            OmniDevice.Log.Writer = new System.IO.StreamWriter("/tmp/jobsomni/testdev.log", false) { AutoFlush = true };
            Control panel = AdvancedPanel(AdvancedPanels.Omni);
            try
            {
                Assert.True(Answer<NameChangeForm>(() => Click(Get<Control>(panel, "changeNameOmniButton")), form =>
                {
                    Get<OmniTextBox>(form, "nameOmniTextBox").Text = "Lab Omni";
                    Click(Get<Control>(form, "okayOmniButton"));
                }));
                Assert.True(MainWindowFixture.WaitFor(() => app.Api.GetOmniData().DisplayName == "Lab Omni"), app.Api.GetOmniData().DisplayName);

                Assert.True(Answer<ChangeOmniSelectionForm>(() => Click(Get<Control>(panel, "changeOmniSelectionOmniButton")), form =>
                {
                    Get<NumericUpDown>(form, "omniSelecttionNumericUpDown").Value = 3;
                    Click(Get<Control>(form, "setOmniButton"));
                }));
                Assert.True(CloseBox(), "step1");
                // The radio keeps the 0-based selection and answers it back.
                Assert.True(MainWindowFixture.WaitFor(() => app.Omni.Selection == 2 && app.Api.GetOmniData().OmniSelection == "3"), app.Omni.Selection + " " + app.Api.GetOmniData().OmniSelection);

                // The bar runs from low power on the left to high on the right.
                OnUi(() => Get<TrackBar>(panel, "powerLevelOmniTrackBar").Value = 5);
                Assert.True(CloseBox(), "step2");
                Assert.True(MainWindowFixture.WaitFor(() => app.Omni.PowerLevel == 1 && app.Api.GetOmniData().OutputPower == nrf_raft_tx_power_t.nrf_raft_tx_power__0_dbm.ToString()), app.Omni.PowerLevel + " " + app.Api.GetOmniData().OutputPower);

                OnUi(() => Get<OmniTrackBar>(Get<Control>(panel, "sensitivityOmniTrackBarWithLabel"), "valueOmniTrackBar").Value = 1.5f);
                Assert.True(MainWindowFixture.WaitFor(() => app.Omni.Sensitivity == 1.5f && app.Api.GetSensitivity() == 1.5f), "step4");

                OnUi(() => Get<CheckBox>(panel, "forwardOnlyOmniCheckBox").Checked = true);
                Assert.True(MainWindowFixture.WaitFor(() => app.Omni.GamepadMode == (byte)OmniMode.OmniMode_Gamepad_Forward_Only && app.Api.GetOmniData().ForwardOnly), "step5");
            }
            finally
            {
                app.Api.SetOmniSelector(1, RadioNumber.RadioNumber_2);
                app.Api.SetPowerLevel(nrf_raft_tx_power_t.nrf_raft_tx_power__4_dbm);
                app.Api.SetSensitivity(1);
                app.Api.SetForwardOnlyMode(false);
                OnUi(() => Get<Form>(app.Window, "AdvancedForm").Close());
            }
            Assert.True(MainWindowFixture.WaitFor(() => app.Omni.Selection == 0 && app.Omni.PowerLevel == 0 && app.Omni.Sensitivity == 1 && app.Omni.GamepadMode == (byte)OmniMode.OmniGamepad), "step6");
        }
    }
}
