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
