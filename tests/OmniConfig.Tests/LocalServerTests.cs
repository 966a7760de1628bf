using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using OmniEngine;
using Xunit;

namespace OmniConfig.Tests
{
    /// <summary>
    /// Builds the main window as FormManager does, started minimized (so no start-up dialog waits
    /// for a click), on its own UI thread with a message loop. The window's constructor starts the
    /// local HTTP interface on http://localhost:8085/. No Omni is connected in these tests.
    /// </summary>
    public sealed class MainWindowFixture : IDisposable
    {
        internal FormManager Manager;
        private readonly Thread ui;

        public MainWindowFixture()
        {
            // The software motion driver's HID channel is the device stand-in's; the engine needs it to start.
            new OmniDevice.HidChannel(new OmniDevice.Device("omni", false));
            var built = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                Manager = new FormManager(new CustomFonts(), new CommandLineEnables { OpenMinimized = true, Language = Languages.en });
                built.Set();
                if (!Manager.FailedToStart)
                    Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            built.Wait(TimeSpan.FromMinutes(1));
            if (Manager == null || Manager.FailedToStart)
                throw new InvalidOperationException("The main window did not start: " + Manager?.FailedString);
        }

        internal T Field<T>(string name)
        {
            return (T)typeof(FormManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Manager);
        }

        public void Dispose()
        {
            MethodInfo exit = typeof(FormManager).GetMethod("Exit", BindingFlags.NonPublic | BindingFlags.Instance);
            Field<Form>("displayedForm").Invoke(new Action(() => exit.Invoke(Manager, null)));
            ui.Join(TimeSpan.FromSeconds(30));
        }
    }

    /// <summary>
    /// Each main window listens on port 8085, so every test that builds one belongs to this collection.
    /// </summary>
    [CollectionDefinition("MainWindow")]
    public class MainWindowCollection : ICollectionFixture<MainWindowFixture> { }

    [Collection("MainWindow")]
    public class LocalServerTests
    {
        private readonly MainWindowFixture window;

        public LocalServerTests(MainWindowFixture fixture)
        {
            window = fixture;
        }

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
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
                return ((int)response.StatusCode, response.StatusDescription, reader.ReadToEnd());
        }

        private static T Data<T>(string body)
        {
            return new JavaScriptSerializer().Deserialize<Dictionary<string, T>>(body)["Data"];
        }

        [Fact]
        public void UserRoutes_ListTheProfilesAndSelectOneByName()
        {
            OmniAPI api = window.Field<OmniAPI>("omniAPI");
            foreach (string name in new[] { "ServerTestA", "ServerTestB" })
                if (!api.UserNameIsTaken(name))
                    api.CreateDefaultUser(name);
            try
            {
                var list = Send("GET", "/UserList");
                Assert.Equal(200, list.Code);
                Assert.Contains("ServerTestA", Data<string[]>(list.Body));

                var select = Send("POST", "/UserName", "{\"Data\":\"ServerTestA\"}");
                Assert.Equal(200, select.Code);
                Assert.Equal("ServerTestA", Data<string>(select.Body));
                Assert.Equal("ServerTestA", Data<string>(Send("GET", "/USERNAME").Body));
                Assert.Equal("ServerTestA", api.GetUserData().Name);

                var unknown = Send("POST", "/UserName", "\"NoSuchServerTestUser\"");
                Assert.Equal((400, "Specified user does not exist"), (unknown.Code, unknown.Status));
            }
            finally
            {
                api.RemoveUser("ServerTestA");
                api.RemoveUser("ServerTestB");
            }
        }

        [Theory]
        [InlineData("GET", "/GameMode", null)]
        [InlineData("POST", "/GameMode", "{\"Data\":\"Gamepad\"}")]
        [InlineData("GET", "/ForwardOnlyMode", null)]
        [InlineData("POST", "/OmniRadioChannel", "{\"Data\":\"3\"}")]
        public void OmniRoutes_WithoutAnOmni_AnswerNotFound(string method, string path, string json)
        {
            var answer = Send(method, path, json);

            Assert.Equal((404, "No Omni Connected", "{}"), answer);
        }

        [Fact]
        public void SystemRoutes_ReportReadinessAndUpdateStatus()
        {
            Assert.Equal("No omni connected", Data<string>(Send("GET", "/SystemReady").Body));
            Assert.Equal("Idle", Data<string>(Send("POST", "/FirmwareUpdateStatus").Body));
        }

        [Theory]
        [InlineData("/EnableMovement1", "{\"Data\":\"not hex\"}", "Invalid data provided")]
        [InlineData("/EnableMovement2", "", "No data provided")]
        [InlineData("/FirmwareUpdate", "{\"Data\":\"not json\"}", "Invalid data provided")]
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
