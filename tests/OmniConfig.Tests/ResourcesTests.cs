using System.ComponentModel;
using System.Drawing;
using OmniEngine;
using Xunit;

namespace OmniConfig.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void StringTableAndImages_AreFoundUnderTheirManifestNames()
        {
            var english = new LocalizationManager(Languages.en);
            Assert.Equal("Exit", english.GetString("MainUI.MainMenu.Exit"));
            // Chinese has no table of its own and falls back to the neutral one.
            Assert.Equal("Exit", new LocalizationManager(Languages.zh).GetString("MainUI.MainMenu.Exit"));
            Assert.Equal("An error occurred (error 61).", english.GetGenericErrorString(61));

            Assert.Equal(new Size(88, 114), Properties.Resources.Omni_Gray_88x114.Size);
            Assert.NotNull(Properties.Resources.Omni_Icon);
            Assert.IsType<Bitmap>(new ComponentResourceManager(typeof(FormsMediumUI.MediumMainForm)).GetObject("omniModeToolStripDropDownButton.Image"));
        }
    }
}
