using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using TelbeRex.models;
using TelbeRex.rest;
using Xunit;

namespace OmniConfig.Tests
{
    /// <summary>
    /// Starts the TelbeRex stand-in server (stubs/TelbeRexServer) on a free loopback port with a files
    /// folder and a leaderboard, and points TelbeRex at it through TELBEREX_URL.
    /// </summary>
    public class TelbeRexServerFixture : IDisposable
    {
        public readonly TelbeRexServer.Server Server;
        /// <summary>
        /// A GUID in the folder name gives each fixture its own folder, which Dispose deletes
        /// recursively.
        /// </summary>
        private readonly string filesDir = Path.Combine(Path.GetTempPath(), "telberex_" + Guid.NewGuid().ToString("N"));

        public TelbeRexServerFixture()
        {
            // Both file folders must exist before the server starts, because the version lookups
            // read from files and files_v2.
            Directory.CreateDirectory(Path.Combine(filesDir, "files"));
            Directory.CreateDirectory(Path.Combine(filesDir, "files_v2"));
            // Two V1 files make the newest-file lookup compare versions as numbers: 1_10 must beat
            // 1_7, although "Omni_1_7" sorts after "Omni_1_10" as text because '7' follows '1'.
            File.WriteAllText(Path.Combine(filesDir, "files", "Omni_1_7.zip"), "seven");
            File.WriteAllText(Path.Combine(filesDir, "files", "Omni_1_10.zip"), "ten");
            // This is the only file in files_v2, so V2 lookups on the live server expect it.
            File.WriteAllText(Path.Combine(filesDir, "files_v2", "Omni_2_0.zip"), "two");
            // There is one entry, with id "1", name "Sprint" and game "Runner". GetLeaderboards
            // counts it, GetLeaderboard looks it up by name, and PostLevel refers to it by id.
            File.WriteAllText(Path.Combine(filesDir, "leaderboard.json"), "[{\"id\":\"1\",\"name\":\"Sprint\",\"game\":\"Runner\",\"level\":3}]");
            int port = FreePort();
            Server = new TelbeRexServer.Server(filesDir);
            Server.Start(port);
            // The variable is set only after Start, once the port is known and the server is
            // listening.
            Environment.SetEnvironmentVariable("TELBEREX_URL", "http://127.0.0.1:" + port);
        }

        /// <summary>
        /// Binding to port 0 lets the system choose an unused loopback port. The probe is stopped
        /// again so the server can bind that port itself.
        /// </summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            // The server is stopped before its folder is deleted, and the variable is cleared so
            // later code does not reach a stopped server.
            Server.Stop();
            Environment.SetEnvironmentVariable("TELBEREX_URL", null);
            Directory.Delete(filesDir, true);
        }
    }

    /// <summary>
    /// Every class marked with Collection("TelbeRexServer") shares one fixture instance, created
    /// before its first test and disposed after its last. xUnit runs the tests of one collection
    /// one at a time.
    /// </summary>
    [CollectionDefinition("TelbeRexServer")]
    public class TelbeRexServerCollection : ICollectionFixture<TelbeRexServerFixture> { }

    [Collection("TelbeRexServer")]
    public class TelbeRexTests
    {
        private readonly TelbeRexServerFixture fixture;

        public TelbeRexTests(TelbeRexServerFixture fixture) { this.fixture = fixture; }

        /// <summary>
        /// The username is random so a registration never clashes with another test's account. The
        /// plain password is copied back onto the returned user because Manager logs in with
        /// user.password.
        /// </summary>
        private static User Register(string password = "secret")
        {
            var user = new User { username = "user" + Guid.NewGuid().ToString("N"), email = "a@b.c", password = password, status = 1 };
            Tuple<string, User> result = new RegistrationManager(false).RegisterUser(user);
            Assert.Equal("OK", result.Item1);
            result.Item2.password = password;
            return result.Item2;
        }

        private static UserManager Manager(User user) { return new UserManager(false, user.username, user.password); }

        [Fact]
        public void RegistersAUserAndRefusesATakenName()
        {
            User user = Register();
            Assert.False(string.IsNullOrEmpty(user.id));
            var again = new User { username = user.username, email = "x@y.z", password = "other" };
            // A second registration under a taken name comes back with the server's status text,
            // not "OK".
            Assert.Equal("Internal Server Error", new RegistrationManager(false).RegisterUser(again).Item1);
        }

        [Fact]
        public void DownloadsTheUserWithItsCredentialsOnly()
        {
            User user = Register();
            Tuple<string, User> result = Manager(user).DownloadUser();
            Assert.Equal(Tuple.Create("OK", user.id, user.email), Tuple.Create(result.Item1, result.Item2.id, result.Item2.email));
            // The same name with a different password is refused, so the download depends on the
            // credentials.
            Assert.Equal("Unauthorized", new UserManager(false, user.username, "wrong").DownloadUser().Item1);
        }

        [Fact]
        public void UpdatesTheUser()
        {
            User user = Register();
            user.email = "new@b.c";
            Assert.Equal("OK", Manager(user).UpdateUser(user).Item1);
            // A new manager downloads the user again, which shows the change was stored on the
            // server.
            Assert.Equal("new@b.c", Manager(user).DownloadUser().Item2.email);
        }

        [Fact]
        public void SavesUpdatesAndDownloadsTheAddress()
        {
            User user = Register();
            UserManager manager = Manager(user);
            Tuple<string, UserAddress> saved = manager.SaveUserAddress(new UserAddress { userId = user.id, country = "US", state = "TX", zipCode = "75001" });
            Assert.Equal("OK", saved.Item1);
            // The update sends the id returned by the save. The download below must give back that
            // same id with the new state.
            Assert.Equal("OK", manager.UpdateUserAddress(new UserAddress { userId = user.id, id = saved.Item2.id, country = "US", state = "WA", zipCode = "98001" }).Item1);
            Tuple<string, UserAddress> down = manager.DownloadUserAddress(user.id);
            Assert.Equal(Tuple.Create("OK", saved.Item2.id, "WA"), Tuple.Create(down.Item1, down.Item2.id, down.Item2.state));
        }

        [Fact]
        public void InfoIsNotFoundUntilSavedThenUpdatesAndDownloads()
        {
            User user = Register();
            UserManager manager = Manager(user);
            // Before any save the info download is "Not Found"; only then is the info saved.
            Assert.Equal("Not Found", manager.DownloadUserInfo(user.id).Item1);
            Assert.Equal("OK", manager.SaveUserInfo(new UserInfo { userId = user.id, gender = "Male", weight = 180, height = 70, strideLength = 30, birthYear = 1990 }).Item1);
            Assert.Equal("OK", manager.UpdateUserInfo(new UserInfo { userId = user.id, gender = "Female", weight = 150, height = 65, strideLength = 28, birthYear = 1991 }).Item1);
            Tuple<string, UserInfo> down = manager.DownloadUserInfo(user.id);
            Assert.Equal(Tuple.Create("OK", "Female", 150), Tuple.Create(down.Item1, down.Item2.gender, down.Item2.weight));
        }

        [Fact]
        public void PostedSessionsAddUpToTheStats()
        {
            User user = Register();
            UserManager manager = Manager(user);
            Assert.Equal("OK", manager.PostStepSession(new UserSession { userId = user.id, steps = 100, distance = 0.5, calories = 12.5, durationSec = 60 }).Item1);
            Assert.Equal("OK", manager.PostStepSession(new UserSession { userId = user.id, steps = 50, distance = 0.25, calories = 6, durationSec = 30 }).Item1);
            Tuple<string, List<UserStats>> stats = manager.DownloadUserStats(user.id);
            Assert.Equal("OK", stats.Item1);
            // The totals are 100+50=150 steps, 0.5+0.25=0.75 distance and 12.5+6=18.5 calories,
            // all exact in binary floating point. 150L must be a long to match totalSteps, because
            // tuples compare their item types.
            Assert.Equal(Tuple.Create(150L, 0.75, 18.5), Tuple.Create(stats.Item2[0].totalSteps, stats.Item2[0].totalDistance, stats.Item2[0].totalCalories));
        }

        [Fact]
        public void ResendsTheVerificationEmail()
        {
            User user = Register();
            Assert.Equal("OK", Manager(user).ResendVerificationEmail(user.id).Item1);
        }

        [Fact]
        public void SendsAResetKeyAndResetsThePasswordWithIt()
        {
            User user = Register();
            Assert.Equal("OK", UserManager.SendResetPasswordKey(false, user.username));
            // A key the server never issued is refused, and the password stays unchanged.
            Assert.Equal("Unauthorized", UserManager.ResetPassword(false, user.username, "newpass", "badkey"));
            Assert.Equal("OK", UserManager.ResetPassword(false, user.username, "newpass", fixture.Server.ResetKeys[user.username]));
            // Logging in with the new password shows the reset took effect.
            Assert.Equal("OK", new UserManager(false, user.username, "newpass").DownloadUser().Item1);
        }

        [Theory]
        [InlineData(false, FileServerVersion.V1, "Omni_1_10.zip")] // highest version, not the last by name
        [InlineData(false, FileServerVersion.V2, "Omni_2_0.zip")]
        [InlineData(true, FileServerVersion.V2, "Omni_1_10.zip")]  // the test server has only /files/
        public void FindsTheNewestFileInTheVersionsFolder(bool testServer, FileServerVersion version, string expected)
        {
            // GetFileName returns a status and the newest file name for the prefix in the
            // version's folder.
            Assert.Equal(Tuple.Create("OK", expected), new FileManager(testServer, null).GetFileName("Omni_", version));
        }

        [Fact]
        public void DownloadsAFileAndReportsMissingOnes()
        {
            var manager = new FileManager(false, null);
            Tuple<string, byte[]> file = manager.GetFile("Omni_1_10.zip", FileServerVersion.V1);
            Assert.Equal(Tuple.Create("OK", "ten"), Tuple.Create(file.Item1, Encoding.UTF8.GetString(file.Item2)));
            // A name with no file behind it fails the download with the server's status text.
            Assert.Equal("Failed to download file", manager.GetFile("Omni_9_9.zip", FileServerVersion.V1).Item1);
            // The fixture wrote only Omni_ files, so no file matches the Pod_ prefix.
            Assert.Equal("File Prefix does not exist on the server", manager.GetFileName("Pod_", FileServerVersion.V1).Item1);
        }

        [Fact]
        public void GetsLeaderboardsAndOneByName()
        {
            var manager = new LeaderboardManager(false, null, null);
            // The fixture's leaderboard holds a single entry, so one leaderboard comes back.
            Assert.Single(manager.GetLeaderboards().Item2);
            Tuple<string, Leaderboard> board = manager.GetLeaderboard("Sprint");
            Assert.Equal(Tuple.Create("OK", "Runner"), Tuple.Create(board.Item1, board.Item2.game));
            // A name that matches no entry returns this message instead of a leaderboard.
            Assert.Equal("No leaderboard found matching input data", manager.GetLeaderboard("Marathon").Item1);
        }

        [Fact]
        public void PostsALevel()
        {
            User user = Register();
            // Leaderboard id "1" and level 3 match the entry the fixture wrote.
            var level = new Level { leaderboardId = "1", level = 3, stats = new LevelStats { stepCount = 40, accuracy = 0.5 } };
            Assert.Equal("OK", new LeaderboardManager(false, user.username, user.password).PostLevel(level).Item1);
        }

        [Fact]
        public void RegistersAnOmni()
        {
            User user = Register();
            var omni = new Omni { mac = "01:02:03:04:05:06", serial = "SN1", pods = new List<Pod> { new Pod { mac = "0A", serial = "P1" }, new Pod { mac = "0B", serial = "P2" } } };
            // The generic Save posts the Omni, with its two pods, to the given path using the
            // user's credentials.
            Assert.Equal("OK", new BaseManager(false, user.username, user.password).Save<Omni>("/register/omni", omni).Item1);
        }

        [Fact]
        public void AServerThatNeverAnswersEndsInTimeoutOrCancelled()
        {
            // Takes connections and never answers.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            // The listener is started but never accepts or answers. A request's connection waits
            // in its backlog, so the request can only end on the client's own timeout.
            silent.Start();
            try
            {
                var manager = new LeaderboardManager(false, null, null);
                // The manager's client is pointed at the silent port with a short timeout, so the
                // call below ends quickly.
                manager.client.BaseUrl = new Uri("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
                manager.client.Timeout = 200;
                Assert.Equal(BaseManager.TimeoutText, manager.GetLeaderboard("Sprint").Item1);
                // CancelRequest is called before the next request, which then ends as "Cancelled"
                // instead of waiting out the timeout.
                manager.CancelRequest();
                Assert.Equal("Cancelled", manager.GetLeaderboard("Sprint").Item1);
            }
            finally { silent.Stop(); }
        }
    }
}
