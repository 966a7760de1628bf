using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OmniEngine;
using Xunit;

namespace OmniConfig.Tests
{
    /// <summary>
    /// The program as a user starts it: the service replacement (TELBEREX_URL), the device stand-in
    /// (an Omni with two radio pods on its pipes and one wired pod, found through OMNI_DEVICE_PORT and
    /// OMNI_POD_PORTS, and its HID channel), then the main window built as FormManager does, started
    /// minimized, on its own UI thread with a message loop. The window's constructor starts the local
    /// HTTP interface on http://localhost:8085/.
    /// </summary>
    public sealed class MainWindowFixture : IDisposable
    {
        internal FormManager Manager;
        public readonly OmniDevice.Device Omni, WiredPod;
        public readonly OmniDevice.HidChannel Hid;
        public readonly TelbeRexServer.Server Server;
        public readonly string FilesDir = Path.Combine(Path.GetTempPath(), "omnifiles_" + Guid.NewGuid().ToString("N"));
        private readonly Thread ui;
        private readonly KeptFile profiles = new KeptFile(ConfigurationData.FileName_AppData());

        public MainWindowFixture() : this("LANGUAGE.EN") { }

        /// <summary>
        /// The program started with these command-line flags, read as Program.Main reads them.
        /// </summary>
        internal MainWindowFixture(params string[] args)
        {
            foreach (string folder in new[] { "files", "files_v2", "files_v3" })
                Directory.CreateDirectory(Path.Combine(FilesDir, folder));
            int port = TelbeRexServerFixture.FreePort();
            Server = new TelbeRexServer.Server(FilesDir);
            Server.Start(port);
            Environment.SetEnvironmentVariable("TELBEREX_URL", "http://127.0.0.1:" + port);

            Omni = new OmniDevice.Device("omni", false, 0, 2);
            WiredPod = new OmniDevice.Device("pod1", true, 1);
            Hid = new OmniDevice.HidChannel(Omni);
            Environment.SetEnvironmentVariable("OMNI_DEVICE_PORT", Omni.Path);
            Environment.SetEnvironmentVariable("OMNI_POD_PORTS", WiredPod.Path);

            var built = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                Manager = new FormManager(new CustomFonts(), new CommandLineEnables(args) { OpenMinimized = true });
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

        /// <summary>
        /// Gives the next run a HID channel of its own: an earlier run's may still hold the port.
        /// </summary>
        internal static void OwnHidPort()
        {
            using (UdpClient free = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                Environment.SetEnvironmentVariable("OMNI_HID_PORT", ((IPEndPoint)free.Client.LocalEndPoint).Port.ToString());
        }

        /// <summary>
        /// A private field of a window, control or the program's manager.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal T Field<T>(string name)
        {
            return Field<T>(Manager, name);
        }

        internal OmniAPI Api
        {
            get { return Field<OmniAPI>("omniAPI"); }
        }

        internal Form Window
        {
            get { return Field<Form>("displayedForm"); }
        }

        /// <summary>
        /// Polls until the condition holds or the time runs out; gives the condition's last answer.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
                Thread.Sleep(100);
            return condition();
        }

        public void Dispose()
        {
            MethodInfo exit = typeof(FormManager).GetMethod("Exit", BindingFlags.NonPublic | BindingFlags.Instance);
            // A test may already have ended the program the way a user does.
            if (ui.IsAlive)
                Window.Invoke(new Action(() => exit.Invoke(Manager, null)));
            ui.Join(TimeSpan.FromSeconds(30));
            Omni.Close();
            WiredPod.Close();
            Server.Stop();
            Environment.SetEnvironmentVariable("TELBEREX_URL", null);
            Directory.Delete(FilesDir, true);
            profiles.Dispose();
        }
    }

    /// <summary>
    /// A file of the machine's that the program writes (its profiles, its log): set aside while the
    /// tests run, so they start as on a new machine, then put back as it was found.
    /// </summary>
    internal sealed class KeptFile : IDisposable
    {
        private readonly string path;
        private readonly byte[] found;

        public KeptFile(string path)
        {
            this.path = path;
            try { found = File.ReadAllBytes(path); }
            catch (IOException) { } // not there
            Remove();
        }

        private void Remove()
        {
            try { File.Delete(path); }
            catch (DirectoryNotFoundException) { }
        }

        public void Dispose()
        {
            if (found != null)
                File.WriteAllBytes(path, found);
            else
                Remove();
        }
    }

    /// <summary>
    /// Each main window listens on port 8085 and the engine's serial threads share static state, so
    /// every test that needs the running program belongs to this collection.
    /// </summary>
    [CollectionDefinition("MainWindow")]
    public class MainWindowCollection : ICollectionFixture<MainWindowFixture> { }
}
