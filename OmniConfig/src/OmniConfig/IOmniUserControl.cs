/*
 * Common contract for docking, enabling, tearing down and exposing the app's WinForms user
 * controls.
 */
using System.Windows.Forms;

namespace OmniConfig
{
    interface IOmniUserControl
    {
        void SetDock(DockStyle style);
        void Destructor();

        Control GetControl();

        void EnableControl(bool en);

        void RemoveMouseDownEventHandler();
    }
}
