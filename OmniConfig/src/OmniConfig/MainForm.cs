/*
 * Abstract base for the main window: the owner sets the skin delegates and the close-program
 * callback, and subclasses implement CloseForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OmniCommon;
using OmniEngine;

namespace OmniConfig
{
    internal abstract class MainForm : CustomForm
    {
        internal Func<List<string>> GetListOfSkins;
        internal Action<Skins> ChangeSkin;
        
        internal abstract void CloseForm();
        
        private Action closeProgram;
        internal Action CloseProgram
        {
            get { return closeProgram; }
            set { closeProgram = value; }
        }
    }
}
