/*
 * Drives the running program's main window through the shared MainWindowFixture. It checks that
 * the About labels match the loaded assemblies' versions and that the window hides to the tray and
 * reopens. The language and exit tests each start their own run, calling OwnHidPort before it and
 * clearing OMNI_HID_PORT after it. The exit run ends from the tray's second menu item, and the
 * test then checks that device frames stop and the local HTTP server refuses connections.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OmniConfig.FormsMediumUI;
using OmniEngine;
using Xunit;

namespace OmniConfig.Tests
{
    /// <summary>
    /// The program's own frame: the About window and the tray icon.
    /// </summary>
    [Collection("MainWindow")]
    public class FrameJobsTests
    {
        private readonly MainWindowFixture window;

        public FrameJobsTests(MainWindowFixture fixture)
        {
            window = fixture;
        }

        /// <summary>
        /// Reads the private mainNotifyIcon field by reflection, and ExitTests uses it too.
        /// </summary>
        internal static NotifyIcon Tray(Form main)
        {
            return MainWindowFixture.Field<NotifyIcon>(main, "mainNotifyIcon");
        }

        [Fact]
        public void About_ShowsTheVersionsOfOmniConfigOmniCommonOmniHidAndTelbeRex()
        {
            var main = (MediumMainForm)window.Window;
            // The click and the search both run on the UI thread, and Single fails unless exactly
            // one About form is open.
            Form about = (Form)main.Invoke(new Func<Form>(() =>
            {
                main.Help_About_Click(null, null);
                return Application.OpenForms.OfType<MediumAboutForm>().Single();
            }));
            try
            {
                // Find searches child controls at any depth, and the label's Text is read on the
                // About form's own thread.
                Func<string, string> text = name => (string)about.Invoke(new Func<string>(() => about.Controls.Find(name, true)[0].Text));
                // The UI version comes from the informational version attribute, while the other
                // labels use the assembly names' Version.
                Assert.Equal("UI Version: " + typeof(FormManager).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, text("uiVersionOmniLabel"));
                Assert.Equal("Common DLL Version: " + typeof(global::OmniCommon.OmniPacketBuilder).Assembly.GetName().Version, text("commonDLLOmniLabel"));
                Assert.Equal("HID DLL Version: " + Assembly.Load("OmniHid").GetName().Version, text("hidDLLOmniLabel"));
                Assert.Equal("Online DLL Version: " + typeof(TelbeRex.models.User).Assembly.GetName().Version, text("onlineDLLOmniLabel"));
            }
            finally
            {
                // Runs in finally, so a failed assertion does not leave the About window open for
                // later tests on the shared window.
                main.Invoke(new Action(main.CloseAboutForm));
            }
        }

        [Fact]
        public void Tray_CloseHidesTheWindowToTheTrayAndOpenShowsItAgain()
        {
            Form main = window.Window;
            NotifyIcon tray = Tray(main);
            // Calls the protected Control.OnClick on windowClosePictureBox by reflection, which
            // acts as a click on the close picture.
            Action close = () => main.Invoke(new Action(() =>
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.Controls.Find("windowClosePictureBox", true)[0], new object[] { EventArgs.Empty })));
            // The order matters: index 0 (Open) is clicked below, and ExitTests clicks index 1
            // (Exit).
            Assert.Equal(new[] { "Open", "Exit" }, tray.ContextMenu.MenuItems.Cast<MenuItem>().Select(item => item.Text));

            close();
            // Closing only hides the window, so it is still there to be shown again.
            Assert.False((bool)main.Invoke(new Func<bool>(() => main.Visible)));

            main.Invoke(new Action(() => tray.ContextMenu.MenuItems[0].PerformClick()));
            Assert.True((bool)main.Invoke(new Func<bool>(() => main.Visible)));
            close();
        }
    }

    /// <summary>
    /// The program started with each language flag in turn.
    /// </summary>
    public class LanguageTests
    {
        [Fact]
        public void LanguageFlag_ChoosesTheTableTheMainMenuIsDrawnFrom()
        {
            // Chinese runs before English, and each flag is paired with the Exit item's expected
            // text.
            foreach (var (flag, exit) in new[] { ("LANGUAGE.ZH", "退出"), ("LANGUAGE.EN", "Exit") })
            {
                MainWindowFixture.OwnHidPort();
                var run = new MainWindowFixture(flag);
                try
                {
                    var item = MainWindowFixture.Field<ToolStripItem>(run.Window, "exitMainToolStripMenuItem");
                    Assert.Equal(exit, (string)run.Window.Invoke(new Func<string>(() => item.Text)));
                }
                finally
                {
                    // Disposing in finally ends a failed run before the next flag starts its own.
                    run.Dispose();
                    Environment.SetEnvironmentVariable("OMNI_HID_PORT", null);
                }
            }
        }
    }

    /// <summary>
    /// The program as its own run, to be ended from its tray icon.
    /// </summary>
    public sealed class ExitRunFixture : IDisposable
    {
        internal readonly MainWindowFixture Run;

        public ExitRunFixture()
        {
            MainWindowFixture.OwnHidPort();
            Run = new MainWindowFixture();
        }

        public void Dispose()
        {
            Run.Dispose();
            Environment.SetEnvironmentVariable("OMNI_HID_PORT", null);
        }
    }

    [CollectionDefinition("ExitRun")]
    public class ExitRunCollection : ICollectionFixture<ExitRunFixture> { }

    [Collection("ExitRun")]
    public class ExitTests
    {
        private readonly MainWindowFixture run;

        public ExitTests(ExitRunFixture fixture)
        {
            run = fixture.Run;
        }

        [Fact]
        public void TrayExit_StopsTheEngineAndTheLocalServer()
        {
            Form main = run.Window;
            // Waits until the engine has received a frame within the last second, so it is known
            // to be running before the exit.
            Assert.True(MainWindowFixture.WaitFor(() => DateTime.Now - run.Omni.LastFrame < TimeSpan.FromSeconds(1)));

            main.Invoke(new Action(() => FrameJobsTests.Tray(main).ContextMenu.MenuItems[1].PerformClick()));
            // The time is taken after the click, so any frame that arrives later shows the engine
            // still running.
            DateTime exited = DateTime.Now;

            // Two seconds is long enough for a running engine to have received another frame.
            Thread.Sleep(2000);
            Assert.True(run.Omni.LastFrame < exited);
            // ConnectFailure means nothing is listening on the local server's port any more.
            var refused = Assert.Throws<WebException>(() => WebRequest.Create("http://localhost:8085/Version").GetResponse());
            Assert.Equal(WebExceptionStatus.ConnectFailure, refused.Status);
        }
    }
}
