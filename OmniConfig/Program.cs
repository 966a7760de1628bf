using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using OmniEngine;

[assembly: InternalsVisibleTo("OmniConfig.Tests")]

namespace OmniConfig
{
    static class Program
    {
        /// <summary>
        /// FormManager starts the engine and opens the main window; the message loop then runs
        /// until the window closes the program (Application.Exit).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            CommandLineEnables clens = new CommandLineEnables(args);
            CustomFonts fonts = new CustomFonts();
            LocalizationManager localization = new LocalizationManager(clens.Language);
            bool onlyInstance;
            using (new System.Threading.Mutex(true, "OmniConfig", out onlyInstance))
            {
                if (!onlyInstance)
                {
                    OmniMessageBox.ShowOmniConnectAlreadyRunningMessage(fonts, clens, localization);
                    return;
                }
                FormManager formManager = new FormManager(fonts, clens);
                if (formManager.FailedToStart)
                {
                    if (formManager.FailedString == OmniAPI.SaveFileError)
                        OmniMessageBox.ShowReadWriteAccessErrorMessage(clens.EnableTestServer, fonts, clens, localization);
                    else if (formManager.FailedString == OmniAPI.SoftwareDriverError)
                        OmniMessageBox.ShowSWDriverNotInstalledErrorMessage(fonts, clens, localization);
                    else
                        OmniMessageBox.ShowGenericStartupErrorMessage(fonts, clens, localization);
                    return;
                }
                Application.Run();
            }
        }
    }
}
