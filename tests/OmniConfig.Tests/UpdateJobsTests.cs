using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using OmniConfig.FormsMediumUI;
using OmniEngine;
using Xunit;
using static OmniConfig.Tests.MainWindowFixture;

namespace OmniConfig.Tests
{
    /// <summary>
    /// The update jobs: the firmware update window (check, install, the program's own installer)
    /// and the main window's background update alerts, with updates.data made from the project's
    /// own UpdatesDataFile entries and firmware images that name their version ("FW-VERSION XX.YY",
    /// read by the device stand-in).
    /// </summary>
    [Collection("MainWindow")]
    public class UpdateJobsTests
    {
        private readonly MainWindowFixture window;

        public UpdateJobsTests(MainWindowFixture fixture)
        {
            window = fixture;
        }

        /// <summary>
        /// What Application.ProductVersion gives inside the program (in a test it would give the
        /// test assembly's).
        /// </summary>
        private static readonly string ProgramVersion = typeof(FormManager).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;

        private static string StubsFolder(string name, [CallerFilePath] string source = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "../../stubs", name));
        }

        private static string Md5(byte[] data)
        {
            return string.Concat(MD5.Create().ComputeHash(data).Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// A firmware image naming its version, as Intel HEX.
        /// </summary>
        private static byte[] Hex(string version)
        {
            return LocalServerTests.IntelHex(Encoding.ASCII.GetBytes("FW-VERSION " + version + " image"));
        }

        /// <summary>
        /// Puts updates.data and its files in every files folder: this program's version and a newer
        /// one (its installer), Omni firmware 00.17, Omni radio 00.30, pod radio 00.14 and radio
        /// settings 1.0.1.0, all newer than the device stand-in's; with newer false, this program's
        /// version alone, valid with the stand-in's versions.
        /// </summary>
        private void PutUpdates(bool newer = true)
        {
            var files = new Dictionary<string, byte[]>();
            var current = UpdatesDataFile.AddFakeVersions(UpdatesDataFile.OmniConnect_GetVersion_1_0_0_0());
            current.Version = ProgramVersion;
            if (!newer)
            {
                current.ValidVersions_PodRadio.Add("00.10");
                current.ValidVersions_RadioSettings.Add("0.0.0.0");
            }
            var installer = UpdatesDataFile.AddFakeVersions(UpdatesDataFile.OmniConnect_GetVersion_2_0_0_0_fake_noncrit());
            installer.Filename = "Omni_Connect_2_0_0_0.exe";
            files[installer.Filename] = Encoding.ASCII.GetBytes("installer");
            var omni = UpdatesDataFile.AddFakeVersions(UpdatesDataFile.Omni_GetVersion_00_17());
            files[omni.Filename] = Encoding.ASCII.GetBytes("FW-VERSION 00.17 image");
            var omniRadio = UpdatesDataFile.AddFakeVersions(UpdatesDataFile.OmniRadio_GetVersion_00_30_fake_noncrit());
            omniRadio.App_Filename = "omni_radio_00_30.hex";
            files[omniRadio.App_Filename] = Hex("00.30");
            var podRadio = UpdatesDataFile.AddFakeVersions(UpdatesDataFile.PodRadio_GetVersion_00_14());
            podRadio.ValidVersions_PodHardware.Add("01.00");
            files[podRadio.App_Filename] = Hex("00.14");
            var settings = UpdatesDataFile.AddFakeVersions(UpdatesDataFile.RadioSettings_GetVersion_1_0_1_0());
            settings.ValidVersions_PodHardware.Add("01.00");
            installer.Hash = Md5(files[installer.Filename]);
            omni.Hash = Md5(files[omni.Filename]);
            omniRadio.App_Hash = Md5(files[omniRadio.App_Filename]);
            podRadio.App_Hash = Md5(files[podRadio.App_Filename]);

            var data = newer ? new UpdatesDataFile
            {
                OmniConnectVersions = new List<OmniConnectUpdateInfo> { current, installer },
                OmniVersions = new List<OmniUpdateInfo> { omni },
                OmniRadioVersions = new List<OmniRadioUpdateInfo> { omniRadio },
                PodRadioVersions = new List<PodRadioUpdateInfo> { podRadio },
                RadioSettingVersions = new List<RadioSettingsUpdateInfo> { settings },
            } : new UpdatesDataFile { OmniConnectVersions = new List<OmniConnectUpdateInfo> { current } };
            files["updates.data"] = Encoding.ASCII.GetBytes(new JavaScriptSerializer().Serialize(data));
            foreach (string folder in new[] { "files", "files_v2", "files_v3" })
                foreach (var file in files)
                    File.WriteAllBytes(Path.Combine(window.FilesDir, folder, file.Key), file.Value);
        }

        /// <summary>
        /// Unplugs the Omni and the wired pods, then plugs in the given ones and waits for the program
        /// to have them.
        /// </summary>
        private void Plug(string omniPort, string podPort)
        {
            Environment.SetEnvironmentVariable("OMNI_DEVICE_PORT", null);
            Environment.SetEnvironmentVariable("OMNI_POD_PORTS", null);
            Assert.True(MainWindowFixture.WaitFor(() => !window.Api.GetOmniData().USBConnected && window.Api.GetAllPodData().All(pod => pod.ComPort == string.Empty)));
            Environment.SetEnvironmentVariable("OMNI_DEVICE_PORT", omniPort);
            Environment.SetEnvironmentVariable("OMNI_POD_PORTS", podPort);
            Assert.True(MainWindowFixture.WaitFor(() => window.Api.GetOmniData().SerialPortOpen && window.Api.GetAllPodData().Any(pod => pod.ComPort == podPort)));
        }

        [Fact]
        public void CheckForUpdates_ListsNewerVersionsAndInstallsThemAll()
        {
            // An Omni without radio pods and one wired pod: the window refuses wireless pods.
            var omni = new OmniDevice.Device("omni-update", false);
            var pod = new OmniDevice.Device("pod-update", true, 2);
            string dfu = Path.Combine(window.FilesDir, "dfu"), log = Path.Combine(window.FilesDir, "cmd.log");
            string path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(dfu);
            Environment.SetEnvironmentVariable("OMNI_DFU_DIR", dfu);
            Environment.SetEnvironmentVariable("CMD_EXE_LOG", log);
            Environment.SetEnvironmentVariable("PATH", StubsFolder("cmd") + ":" + path);
            var main = (MediumMainForm)window.Window;
            bool closed = false;
            try
            {
                PutUpdates();
                Plug(omni.Path, pod.Path);

                MediumFirmwareUpdateForm form = null;
                main.Invoke(new Action(() =>
                {
                    main.CheckForUpdates_Click(null, null);
                    form = Field<MediumFirmwareUpdateForm>(main, "FirmwareUpdateForm");
                    // The program's own exit, which follows its installer, is only recorded here.
                    typeof(MediumFirmwareUpdateForm).GetField("CloseTheProgram", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new Action(() => closed = true));
                }));
                Func<string, string> cell = name => (string)main.Invoke(new Func<string>(() => Field<Control>(form, "selection" + name + "OmniLabel").Text));
                // Every row is listed and selected once the pod's rows are out of date and the
                // button offers to update all.
                Assert.True(MainWindowFixture.WaitFor(() => new[] { "Pod1", "Pod2" }.Any(row => cell(row + "RadioSettingsStatus") == "Out-of-date")
                    && (string)main.Invoke(new Func<string>(() => Field<Control>(form, "updateOmniButton").Text)) == "Update All"));
                Assert.Equal(new[] { ProgramVersion, "2.0.0.0", "00.16", "00.30", "0.0.0.0", "1.0.1.0" },
                    new[] { "OmniConnectInstalled", "OmniConnectAvailable", "OmniRadioInstalled", "OmniRadioAvailable", "OmniRadioSettingsInstalled", "OmniRadioSettingsAvailable" }.Select(cell));

                // The Update button is a label; a click raises its Click event.
                main.Invoke(new Action(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<Control>(form, "updateOmniButton"), new object[] { EventArgs.Empty })));
                Assert.True(MainWindowFixture.WaitFor(() => closed, 180));

                CompleteOmniData omniData = window.Api.GetOmniData();
                CompletePodData podData = window.Api.GetAllPodData().Single(p => p.ComPort == pod.Path);
                Assert.Equal(new[] { "00.17", "00.30", "1.0.1.0", "00.14", "1.0.1.0" }, new[] { omniData.FirmwareVersion, omniData.RadioFirmware, omniData.RadioSettingsVersion, podData.FirmwareVersion, podData.RadioSettingsVersion });
                // The installer's command line is logged by a process of its own, which may end later.
                Assert.True(MainWindowFixture.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("Omni_Connect_2_0_0_0.exe")));
            }
            finally
            {
                main.Invoke(new Action(() =>
                {
                    // A question or failure the window still shows is answered No.
                    foreach (Form box in Application.OpenForms.OfType<OmniTitledMessageBox>().ToList())
                        box.DialogResult = DialogResult.No;
                    main.CloseFirmwareForm();
                }));
                // Where the window saved the installer.
                File.Delete(Path.GetDirectoryName(Path.GetTempPath()) + "\\Omni_Connect_2_0_0_0.exe");
                Environment.SetEnvironmentVariable("OMNI_DFU_DIR", null);
                Environment.SetEnvironmentVariable("CMD_EXE_LOG", null);
                Environment.SetEnvironmentVariable("PATH", path);
                Reset();
                omni.Close();
                pod.Close();
            }
        }

        /// <summary>
        /// Puts updates.data, ends the five minutes the main window keeps the last one, and plugs the
        /// fixture's devices in again.
        /// </summary>
        private void ChangeDevicesWith(bool newer)
        {
            PutUpdates(newer);
            typeof(MediumMainForm).GetMethod("UpdatesTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.Window, new object[] { null, null });
            Plug(window.Omni.Path, window.WiredPod.Path);
        }

        private string UpdateIconTooltip()
        {
            var main = (MediumMainForm)window.Window;
            return (string)main.Invoke(new Func<string>(() => Field<ToolTip>(main, "omniToolTip").GetToolTip(Field<PictureBox>(main, "omniConnectUpdatePictureBox"))));
        }

        /// <summary>
        /// Leaves the fixture's devices as the other tests find them: shown with nothing to update,
        /// and no updates.data.
        /// </summary>
        private void Reset()
        {
            ChangeDevicesWith(newer: false);
            Assert.True(MainWindowFixture.WaitFor(() => UpdateIconTooltip() == string.Empty && window.Api.GetOmniData().UpdateStatus == DeviceUpdateStatus.NoUpdateAvailable));
            foreach (string folder in new[] { "files", "files_v2", "files_v3" })
                File.Delete(Path.Combine(window.FilesDir, folder, "updates.data"));
        }

        [Fact]
        public void DeviceChange_ShowsTheListedUpdatesInTheIconsAndTooltips()
        {
            Reset();
            try
            {
                ChangeDevicesWith(newer: true);

                Assert.True(MainWindowFixture.WaitFor(() => UpdateIconTooltip() == Field<string>(window.Window, "TooltipText_OmniConnect_Update")));
                Assert.Equal(DeviceUpdateStatus.UpdateAvailable, Field<DeviceUpdateStatus>(window.Window, "OverallUpdateStatus"));
                Assert.True(MainWindowFixture.WaitFor(() => window.Api.GetOmniData().UpdateStatus == DeviceUpdateStatus.UpdateAvailable));
            }
            finally
            {
                Reset();
            }
        }

        [Theory]
        [InlineData("FW-VERSION 00.17 image", true)]
        [InlineData("FW-VERSION 00.17 imagE", false)] // one byte changed
        [InlineData(null, false)]                      // nothing downloaded
        public void DownloadedFirmware_IsTakenOnlyWhenItsHashMatches(string file, bool taken)
        {
            var data = new UpdatesDataFile { OmniVersions = new List<OmniUpdateInfo> { UpdatesDataFile.Omni_GetVersion_00_17() } };
            data.OmniVersions[0].Hash = Md5(Encoding.ASCII.GetBytes("FW-VERSION 00.17 image"));
            var info = new UpdateInfo("1.0.0.0");
            info.SetAvailableData(data);
            info.SetOmniVersions(new CompleteOmniData { USBConnected = true, HardwareVersion = "01.00", FirmwareVersion = "00.16" });

            byte[] hash = file == null ? null : MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(file));

            Assert.Equal(taken, info.IsHashValid(FW_ChartRow.Omni, hash));
        }

        [Theory]
        [InlineData("00.16", "01.00", DeviceUpdateStatus.UpdateAvailable)]
        [InlineData("00.1A", "01.00", DeviceUpdateStatus.NoUpdateAvailable)] // hex: 0x1A is above 0x17, newer than the listed one
        [InlineData("00.17", "01.00", DeviceUpdateStatus.NoUpdateAvailable)]
        [InlineData("00.16", "02.00", DeviceUpdateStatus.NoUpdateAvailable)] // listed for other hardware
        public void OmniFirmware_IsAnUpdateWhenAListedStableVersionIsNewer(string installed, string hardware, DeviceUpdateStatus expected)
        {
            var experimental = UpdatesDataFile.Omni_GetVersion_00_30_fake_noncrit();
            experimental.Type = UpdateType.Experimental;
            var data = new UpdatesDataFile { OmniVersions = new List<OmniUpdateInfo> { UpdatesDataFile.Omni_GetVersion_00_17(), experimental } };

            Assert.Equal(expected, data.GetState_Omni(installed, hardware));
        }

        [Theory]
        [InlineData("1.2.6.0", DeviceUpdateStatus.UpdateAvailable)]
        [InlineData("2.0.0.0", DeviceUpdateStatus.NoUpdateAvailable)]
        [InlineData("10.0.0.0", DeviceUpdateStatus.NoUpdateAvailable)] // parts compare as numbers, not text
        public void ProgramVersion_IsComparedPartByPart(string installed, DeviceUpdateStatus expected)
        {
            var data = new UpdatesDataFile { OmniConnectVersions = new List<OmniConnectUpdateInfo> { UpdatesDataFile.OmniConnect_GetVersion_1_2_6_0(), UpdatesDataFile.OmniConnect_GetVersion_2_0_0_0_fake_noncrit() } };

            Assert.Equal(expected, data.GetState_OmniConnect(installed));
        }
    }
}
