/*
 * Tests command-line flag parsing, the DPAPI wrapper's round trip, and saving and loading the user
 * profile file. The profile tests share one file in a collection that never runs in parallel. Each
 * Load runs ConfigurationData.Load on a fresh STA thread, with a WinForms timer that closes every
 * open form twice a second. That way a dialog raised by a corrupt file ends instead of blocking
 * the test.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using OmniEngine;
using Xunit;

namespace OmniConfig.Tests
{
    public class CommandLineTests
    {
        [Fact]
        public void FirstMatchingFlagWins()
        {
            // "SKINS" is tested before "IOI", so one argument holding both turns on skins only.
            var clens = new CommandLineEnables(new[] { "skins.ioi" });
            Assert.True(clens.EnableSkins);
            Assert.False(clens.EnableIOIDebugging);
        }
    }

    public class DpapiTests
    {
        [Fact]
        public void RoundTripsAndRefusesOtherEntropy()
        {
            // The same entropy must give back both the text and the description, while different
            // entropy makes decryption throw.
            string cipher = DPAPI.Encrypt(DPAPI.KeyType.MachineKey, "secret", "entropy", "description");
            Assert.Equal("secret", DPAPI.Decrypt(cipher, "entropy", out string description));
            Assert.Equal("description", description);
            Assert.ThrowsAny<CryptographicException>(() => DPAPI.Decrypt(cipher, "other", out _));
        }
    }

    /// <summary>
    /// These use the test-server profile file and ConfigurationData's shared choice of file, so
    /// they run alone.
    /// </summary>
    [CollectionDefinition("ProfileFile", DisableParallelization = true)]
    public class ProfileFileCollection { }

    [Collection("ProfileFile")]
    public class ProfileFileTests : IDisposable
    {
        /// <summary>
        /// Static, so every test in the class reads and writes the same profile file.
        /// </summary>
        static readonly string file = ConfigurationData.Test_FileName_AppData();
        private readonly KeptFile kept = new KeptFile(file);

        public ProfileFileTests()
        {
            // The folder must exist before CorruptFileIsRefused writes the file directly with
            // File.WriteAllText.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
        }

        public void Dispose()
        {
            kept.Dispose();
        }

        static ConfigurationData Load()
        {
            // A corrupt file opens a dialog on this thread; a timer answers it by closing it.
            ConfigurationData loaded = null;
            // WinForms dialogs and timers need an STA thread with a message loop, and Join makes
            // Load return only once loading has finished.
            var ui = new Thread(() =>
            {
                var closer = new System.Windows.Forms.Timer { Interval = 500 };
                // The open forms are copied with ToList first, because closing a form changes
                // Application.OpenForms during the loop.
                closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
                closer.Start();
                loaded = ConfigurationData.Load(true, new CommandLineEnables(), new LocalizationManager(Languages.en), s => { });
                closer.Stop();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            return loaded;
        }

        /// <summary>
        /// The second case puts braces in the name and the last-user value, so both must survive
        /// the save and the load unchanged.
        /// </summary>
        [Theory]
        [InlineData("Bob")]
        [InlineData("{Bob}")]
        public void SavedProfilesLoadBack(string last)
        {
            ConfigurationData data = Load();
            data.UserList.Add(new UserProfile { Name = "Ann" });
            data.UserList.Add(new UserProfile { Name = last, Online = true });
            data.LastUser = last;
            data.Save();

            // A second Load reads the file written by Save, not the object held in memory.
            ConfigurationData loaded = Load();
            Assert.Equal(new[] { "Ann", last }, loaded.UserList.Select(u => u.Name));
            Assert.True(loaded.UserList[1].Online);
            Assert.Equal(last, loaded.LastUser);
        }

        [Fact]
        public void CorruptFileIsRefused()
        {
            File.WriteAllText(file, "not an encrypted profile");
            // Closing the corrupt-file question cancels, so nothing is loaded.
            Assert.Null(Load());
        }
    }
}
