/*
 * Callback for showing a notification with title, message, timeout and ToolTipIcon.
 */
using System.Windows.Forms;

namespace OmniEngine
{
    internal delegate void NotificationEvent(string title, string message, int timeout, ToolTipIcon icon);
}
