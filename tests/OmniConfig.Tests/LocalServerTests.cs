using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using OmniEngine;
using Xunit;

namespace OmniConfig.Tests
{
    /// <summary>
    /// The local HTTP interface for games (http://localhost:8085/), called as a game does, with the
    /// fixture's Omni (two radio pods, one wired pod) connected.
    /// </summary>
    [Collection("MainWindow")]
    public class LocalServerTests
    {
        private readonly MainWindowFixture window;

        public LocalServerTests(MainWindowFixture fixture)
        {
            window = fixture;
        }

        /// <summary>
        /// Returns the status code, the reason text and the body for every answer, errors included.
        /// </summary>
        private static (int Code, string Status, string Body) Send(string method, string path, string json = null)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://localhost:8085" + path);
            request.Method = method;
            if (json != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(json);
                request.ContentType = "application/json; charset=utf-8";
                using (Stream stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);
            }
            else if (method == "POST")
                request.ContentLength = 0;

            HttpWebResponse response;
            // Error statuses arrive as a WebException that still holds the response, so 4xx and
            // 5xx are returned. Failures with no response, such as a refused connection, are still
            // thrown.
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
                return ((int)response.StatusCode, response.StatusDescription, reader.ReadToEnd());
        }

        private static T Data<T>(string body)
        {
            // Every answer wraps its value in a "Data" member; a missing one throws
            // KeyNotFoundException.
            return new JavaScriptSerializer().Deserialize<Dictionary<string, T>>(body)["Data"];
        }

        /// <summary>
        /// The Data of the answer, which must be 200 OK.
        /// </summary>
        private static string Ok(string method, string path, string json = null)
        {
            var answer = Send(method, path, json);
            // The reason text is the failure message.
            Assert.True(answer.Code == 200, answer.Status);
            return Data<string>(answer.Body);
        }

        /// <summary>
        /// Routes that answer an object send it as JSON text inside Data.
        /// </summary>
        private static Dictionary<string, object> Json(string data)
        {
            return new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(data);
        }

        private static string Sha256Hex(byte[] data)
        {
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "");
        }

        /// <summary>
        /// Makes the named local profile (created when missing) the current user, as a game does.
        /// </summary>
        private void SelectUser(string name)
        {
            if (!window.Api.UserNameIsTaken(name))
                window.Api.CreateDefaultUser(name);
            // The name goes as a bare JSON string. The route also takes {"Data":...}, as the
            // user-route test shows.
            Assert.Equal(200, Send("POST", "/UserName", "\"" + name + "\"").Code);
        }

        [Fact]
        public void UserRoutes_ListSelectAndGiveTheOnlinePassword()
        {
            OmniAPI api = window.Api;
            // Users are made only when missing, so a run after a failed cleanup still starts.
            foreach (string name in new[] { "ServerTestA", "ServerTestB" })
                if (!api.UserNameIsTaken(name))
                    api.CreateDefaultUser(name);
            try
            {
                Assert.Contains("ServerTestA", Data<string[]>(Send("GET", "/UserList").Body));

                var select = Send("POST", "/UserName", "{\"Data\":\"ServerTestA\"}");
                Assert.Equal((200, "ServerTestA"), (select.Code, Data<string>(select.Body)));
                // The uppercase path shows route names are matched regardless of case.
                Assert.Equal("ServerTestA", Ok("GET", "/USERNAME"));
                Assert.Equal("ServerTestA", api.GetUserData().Name);
                var local = Send("GET", "/UserPassword");
                // A local profile has no password, so the route answers 404 with this reason.
                Assert.Equal((404, "Current user has a local profile"), (local.Code, local.Status));

                // An online profile's password goes out encrypted with the machine key.
                BasicUserProfile online = api.GetUserData();
                online.Online = true;
                online.Password = "secret";
                api.SetUserData(online);
                // Decrypted back, the answer must give the password set just above.
                Assert.Equal("secret", DPAPI.Decrypt(Ok("GET", "/UserPassword"), "ENTROPY_PLACEHOLDER", out _));

                var unknown = Send("POST", "/UserName", "\"NoSuchServerTestUser\"");
                Assert.Equal((400, "Specified user does not exist"), (unknown.Code, unknown.Status));
            }
            finally
            {
                // Removed in finally so the users do not pile up across runs.
                api.RemoveUser("ServerTestA");
                api.RemoveUser("ServerTestB");
            }
        }

        [Fact]
        public void OmniRoutes_SetGameModeForwardOnlyAndRadioChannelOnTheOmni()
        {
            OmniDevice.Device omni = window.Omni;
            SelectUser("ServerTest");
            // Readiness needs a selected user, so SelectUser comes first.
            Assert.True(MainWindowFixture.WaitFor(() => Ok("GET", "/SystemReady") == "OK;Unsecure;MotionEnabled"));

            Assert.Equal("Bluetooth", Ok("POST", "/GameMode", "{\"Data\":\"Bluetooth\"}"));
            Assert.True(MainWindowFixture.WaitFor(() => omni.Bluetooth == (byte)global::OmniCommon.Messages.BluetoothState.KeyboardConnected));
            Assert.Equal("Bluetooth", Ok("GET", "/GameMode"));
            // Lowercase "gamepad" is accepted and answered as "Gamepad".
            Assert.Equal("Gamepad", Ok("POST", "/GameMode", "\"gamepad\""));
            Assert.True(MainWindowFixture.WaitFor(() => omni.Bluetooth == (byte)global::OmniCommon.Messages.BluetoothState.BluetoothDisconnected));

            Assert.Equal("True", Ok("POST", "/ForwardOnlyMode", "\"true\""));
            Assert.True(MainWindowFixture.WaitFor(() => omni.GamepadMode == (byte)global::OmniCommon.OmniMode.OmniMode_Gamepad_Forward_Only));
            // The GET follows the device, so it is polled.
            Assert.True(MainWindowFixture.WaitFor(() => Ok("GET", "/ForwardOnlyMode") == "True"));
            // Text that is not a boolean turns it off.
            Assert.Equal("False", Ok("POST", "/ForwardOnlyMode", "\"yes\""));
            Assert.True(MainWindowFixture.WaitFor(() => omni.GamepadMode == (byte)global::OmniCommon.OmniMode.OmniGamepad));

            // Channels are clamped to 1..13; the device keeps the 0-based selection.
            Assert.Equal("13", Ok("POST", "/OmniRadioChannel", "\"20\""));
            // The device keeps channel minus one: 13 is Selection 12.
            Assert.True(MainWindowFixture.WaitFor(() => omni.Selection == 12));
            Assert.True(MainWindowFixture.WaitFor(() => Ok("GET", "/OmniRadioChannel") == "13"));
            // 0 is clamped up to channel 1, which is Selection 0.
            Assert.Equal("1", Ok("POST", "/OmniRadioChannel", "{\"Data\":\"0\"}"));
            Assert.True(MainWindowFixture.WaitFor(() => omni.Selection == 0));
        }

        [Fact]
        public void SystemRoutes_ReportReadinessVersionAndSerialNumber()
        {
            SelectUser("ServerTest");
            Assert.True(MainWindowFixture.WaitFor(() => Ok("GET", "/SystemReady") == "OK;Unsecure;MotionEnabled"));
            Assert.StartsWith("Omni Connect; ", Ok("GET", "/Version"));
            Assert.Equal("OMNI000000", Ok("GET", "/SerialNumber"));
        }

        [Fact]
        public void SessionRoutes_ReportTheUsersStepsAndResetThem()
        {
            SelectUser("ServerTest");
            Func<Dictionary<string, object>> stats = () => Json(Ok("GET", "/SessionStats"));
            // The stand-in walks two steps a second.
            Assert.True(MainWindowFixture.WaitFor(() => (int)stats()["Steps"] >= 4));

            // The answer holds the stats from before the reset.
            Assert.True((int)Json(Ok("POST", "/ResetSessionStats"))["Steps"] >= 4);
            // Steps go on after the reset, so the test only checks that the count restarted below
            // 4.
            Assert.True((int)stats()["Steps"] < 4);
        }

        [Fact]
        public void MovementRoutes_DisableThenEnableThroughBothChallenges()
        {
            OmniDevice.Device omni = window.Omni;
            Assert.Equal(200, Send("POST", "/DisableMovement").Code);
            Assert.False(omni.MovementEnabled);

            // The game sends its key; the Omni answers SHA-256 of it (little-endian) and its own
            // key, and the game proves itself with SHA-256 of that key.
            var challenge = Json(Ok("POST", "/EnableMovement1", "\"1A2B3C4D\""));
            // 0x1A2B3C4D as bytes on a little-endian machine is 4D 3C 2B 1A, and that is what gets
            // hashed.
            Assert.Equal(Sha256Hex(BitConverter.GetBytes(0x1A2B3C4Du)), challenge["Key1Hashed"]);
            // The Omni's key comes as hex text.
            uint omniKey = Convert.ToUInt32((string)challenge["Key2Random"], 16);

            // A wrong proof is answered "false" and movement stays disabled.
            Assert.Equal("false", Ok("POST", "/EnableMovement2", "\"00112233\""));
            Assert.False(omni.MovementEnabled);
            // The test ends with movement enabled.
            Assert.Equal("true", Ok("POST", "/EnableMovement2", "\"" + Sha256Hex(BitConverter.GetBytes(omniKey)) + "\""));
            Assert.True(omni.MovementEnabled);
        }

        /// <summary>
        /// An Intel HEX file of the image (one record per 16 bytes).
        /// </summary>
        internal static byte[] IntelHex(byte[] image)
        {
            // Each record holds the byte count, a 16-bit big-endian address, type 00, the data and
            // a checksum. A 64-byte image gives four records at 0x0000, 0x0010, 0x0020 and 0x0030.
            // Only the low 16 bits of the address are written, so images must stay within 64 KiB.
            var text = new StringBuilder();
            for (int at = 0; at < image.Length; at += 16)
            {
                // The last record is shorter when the length is not a multiple of 16.
                byte[] record = new byte[] { (byte)Math.Min(16, image.Length - at), (byte)(at >> 8), (byte)at, 0 }.Concat(image.Skip(at).Take(16)).ToArray();
                // The checksum is the low byte of the negated sum. A sum of 0x1F0 gives 0x10.
                text.AppendFormat(":{0}{1:X2}\n", BitConverter.ToString(record).Replace("-", ""), (byte)-record.Sum(b => b));
            }
            // The end-of-file record closes the file.
            return Encoding.ASCII.GetBytes(text + ":00000001FF\n");
        }

        /// <summary>
        /// Puts updates.data (made with the project's own UpdatesDataFile entries) and the radio
        /// firmware it names in the service's file folders. The Omni firmware's listed hash does
        /// not match its file.
        /// </summary>
        private void PutUpdates()
        {
            // The image names no version, so the stand-in keeps reporting the version it had and
            // the update can be offered again.
            byte[] radio = IntelHex(Enumerable.Range(0, 64).Select(i => (byte)i).ToArray());
            var omniRadio = UpdatesDataFile.AddFakeVersions(UpdatesDataFile.OmniRadio_GetVersion_00_30_fake_noncrit());
            // The radio entry lists the MD5 of the file written below, so its download passes the
            // check.
            omniRadio.App_Hash = BitConverter.ToString(MD5.Create().ComputeHash(radio)).Replace("-", "");
            var podRadio = UpdatesDataFile.AddFakeVersions(UpdatesDataFile.PodRadio_GetVersion_00_14());
            var settings = UpdatesDataFile.AddFakeVersions(UpdatesDataFile.RadioSettings_GetVersion_1_0_1_0());
            // Pods reporting hardware 01.00 are allowed these updates.
            podRadio.ValidVersions_PodHardware.Add("01.00");
            settings.ValidVersions_PodHardware.Add("01.00");
            var data = new UpdatesDataFile
            {
                Version = "1.2.4.X",
                OmniConnectVersions = new List<OmniConnectUpdateInfo> { UpdatesDataFile.AddFakeVersions(UpdatesDataFile.OmniConnect_GetVersion_1_0_0_0()) },
                OmniVersions = new List<OmniUpdateInfo> { UpdatesDataFile.AddFakeVersions(UpdatesDataFile.Omni_GetVersion_00_16()), UpdatesDataFile.AddFakeVersions(UpdatesDataFile.Omni_GetVersion_00_17()) },
                OmniRadioVersions = new List<OmniRadioUpdateInfo> { omniRadio },
                PodRadioVersions = new List<PodRadioUpdateInfo> { podRadio },
                RadioSettingVersions = new List<RadioSettingsUpdateInfo> { settings },
            };
            foreach (string folder in new[] { "files", "files_v2", "files_v3" })
            {
                File.WriteAllText(Path.Combine(window.FilesDir, folder, "updates.data"), new JavaScriptSerializer().Serialize(data));
                File.WriteAllBytes(Path.Combine(window.FilesDir, folder, omniRadio.App_Filename), radio);
                // The Omni 00.17 file gets the radio image, whose hash is not the one listed for
                // it, so the Omni update fails its check.
                File.WriteAllBytes(Path.Combine(window.FilesDir, folder, data.OmniVersions[1].Filename), radio);
            }
        }

        private static string UpdateStatus()
        {
            return Ok("GET", "/FirmwareUpdateStatus");
        }

        [Fact]
        public void FirmwareRoutes_ListUpdatesAndRunTheUnattendedUpdateToTheEnd()
        {
            OmniDevice.Device omni = window.Omni;
            // Both radio pods must show as wireless (no port) for the refusal below.
            Assert.True(MainWindowFixture.WaitFor(() => window.Api.GetAllPodData()?.Count(pod => pod.ComPort == string.Empty) == 2));
            PutUpdates();
            var updates = Json(Ok("GET", "/FirmwareUpdate"));
            Assert.Equal("OutOfDate", ((Dictionary<string, object>)updates["OmniRadio"])["Status"]);
            Assert.Equal("00.30", ((Dictionary<string, object>)updates["OmniRadio"])["AvailableVersion"]);

            // Data holds JSON text of its own, so the inner quotes are escaped twice.
            const string radioOnly = "{\"Data\":\"{\\\"OmniRadio\\\":true}\"}";
            var refused = Send("POST", "/FirmwareUpdate", radioOnly);
            Assert.Equal((500, "Cannot update system while pods are connected wirelessly"), (refused.Code, refused.Status));
            // With the radio pods off, no pod may be left without a port before an update is
            // allowed.
            omni.RadioPodsOn = false;
            try
            {
                Assert.True(MainWindowFixture.WaitFor(() => window.Api.GetAllPodData().All(pod => pod.ComPort != string.Empty), 30));

                // The download is refused when its hash doesn't match; the status holds the error
                // until a game clears it.
                Assert.Equal("Updating", Ok("POST", "/FirmwareUpdate", "{\"Data\":\"{\\\"Omni\\\":true}\"}"));
                Assert.True(MainWindowFixture.WaitFor(() => UpdateStatus() != "Updating"));
                // POSTing the status returns the held error and resets it to Idle.
                Assert.Equal("Error_Omni_FailedHashCheck", Ok("POST", "/FirmwareUpdateStatus"));
                Assert.Equal("Idle", UpdateStatus());

                Assert.Equal("Updating", Ok("POST", "/FirmwareUpdate", radioOnly));
                // The unattended radio update shows its progress form within 5 seconds.
                Assert.True(MainWindowFixture.WaitFor(() => (bool)window.Window.Invoke(new Func<bool>(() => Application.OpenForms.OfType<FormsMediumUI.MediumAutomaticFirmwareUpdateForm>().Any())), 5));
                Assert.True(MainWindowFixture.WaitFor(() => UpdateStatus() != "Updating", 60));
                Assert.Equal("UpdateComplete", UpdateStatus());
                // The form has closed itself by the time the update completes.
                Assert.False((bool)window.Window.Invoke(new Func<bool>(() => Application.OpenForms.OfType<FormsMediumUI.MediumAutomaticFirmwareUpdateForm>().Any())));
                // Clears UpdateComplete so the next call starts from Idle.
                Send("POST", "/FirmwareUpdateStatus");
            }
            finally
            {
                // The radio pods come back even if the update fails.
                omni.RadioPodsOn = true;
            }
        }

        /// <summary>
        /// An empty body still sends a JSON content type, with zero bytes.
        /// </summary>
        [Theory]
        [InlineData("/EnableMovement1", "{\"Data\":\"not hex\"}", "Invalid data provided")]
        [InlineData("/EnableMovement2", "", "No data provided")]
        [InlineData("/FirmwareUpdate", "{\"Data\":\"not json\"}", "Invalid data provided")]
        [InlineData("/FirmwareUpdate", "{\"Data\":\"{}\"}", "Request did not include any updates")]
        public void PostRoutes_RejectBadBodies(string path, string json, string status)
        {
            var answer = Send("POST", path, json);

            Assert.Equal((400, status), (answer.Code, answer.Status));
        }

        [Theory]
        [InlineData("GET", "/NoSuchRoute", "Endpoint does not exist")]
        [InlineData("DELETE", "/UserList", "Http method not implemented for this endpoint")]
        public void UnknownRoutesAndMethods_AnswerBadRequest(string method, string path, string status)
        {
            var answer = Send(method, path);

            Assert.Equal((400, status), (answer.Code, answer.Status));
        }
    }
}
