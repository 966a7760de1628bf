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
            FormManager formManager = new FormManager(new CustomFonts(), clens);
            if (formManager.FailedToStart)
            {
                MessageBox.Show(formManager.FailedString);
                return;
            }
            Application.Run();
        }
    }
}
