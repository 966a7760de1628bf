/*
 * Watches for USB serial devices through a hidden message-only window and reports changes as
 * messages. OmniUsbThread builds an OmniWindow and gives OmniUSB its callback plus either one
 * device setting (main device mode) or two pod settings (pod mode); ConnectedCallback then
 * receives the matching port list. In main mode only the connected state is tracked and the first
 * port reported, while in pod mode the whole list of port names is compared with the last list
 * sent. REFRESH_OMNI forces one report even without a change, and CONNECT_OMNI clears the
 * remembered state so the next callback reports afresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OmniCommon;
using OmniCommon.Messages;
using OmniEngine.Threads;


namespace OmniEngine.Threads
{
    public class OmniUsbThread
    {
        #region Private vars

        internal const string ERROR_COMPORT = "Error";
        OmniWindow omniWindow;
        public readonly string ThreadName;
        Action<OmniBaseMessage> sendMsg;
        bool IsOmniThread;
        private bool OmniConnected = false;
        private List<string> comPorts = new List<string>();
        private bool sendUpdateAnyways = false;

        #endregion

        #region Public functions

        public OmniUsbThread(string threadName, Action<OmniBaseMessage> sendMsg, bool isOmniThread = true)
        {
            ThreadName = threadName;
            this.sendMsg = sendMsg;
            IsOmniThread = isOmniThread;

            
            omniWindow = new OmniWindow();
            omniWindow.setCallbackAndInit(ConnectedCallback, isOmniThread ? new List<USBCommSettings>() { USBCommSettings.GetOmniSettings() } : new List<USBCommSettings>() { USBCommSettings.GetPodSettings(), USBCommSettings.GetPodSettings_Production()});
        }

        public void MessageHandler(OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                case MessageType.REFRESH_OMNI:
                    if (omniWindow != null)
                    {
                        // The flag makes the next ConnectedCallback send a message even if nothing
                        // changed; the callback clears it again at its end.
                        sendUpdateAnyways = true;
                        omniWindow.CheckUSB();
                    }
                    break;

                case MessageType.CONNECT_OMNI:
                    sendUpdateAnyways = false;
                    // With the state cleared, any callback with ports counts as a change:
                    // OmniConnected false versus connected true sends a message, and an empty
                    // comPorts differs in count from any non-empty list.
                    OmniConnected = false;
                    comPorts.Clear();
                    break;
            }
        }


        private void ConnectedCallback(List<USBClass.DeviceProperties> Ports)
        {
            // A null or empty list counts as disconnected.
            bool connected = Ports != null && Ports.Count > 0;

            if (IsOmniThread)
            {
                if (OmniConnected != connected || sendUpdateAnyways)
                {
                    OmniConnected = connected;

                    if (connected)
                    {
                        // When several devices match, only the first port's COM name is reported.
                        sendMsg(new OmniConnectedMessage(Ports[0].COMPort) { Thread = ThreadName });
                    }
                    else
                    {
                        sendMsg(new OmniDisconnectedMessage() { Thread = ThreadName });
                    }
                }
            }
            else
            {
                List<string> comPortsConnected = new List<string>();
                // Empty COM names become ERROR_COMPORT so the list keeps one entry per device,
                // e.g. ports "COM3" and "" give ["COM3", "Error"].
                foreach (var port in Ports)
                    if (string.IsNullOrEmpty(port.COMPort))
                        comPortsConnected.Add(ERROR_COMPORT);
                    else
                        comPortsConnected.Add(string.Copy(port.COMPort));
                
                // A list that drops from non-empty to empty is a change and yields a disconnected
                // message carrying the empty list.
                if (DidListChange(comPortsConnected) || sendUpdateAnyways)
                {
                    if (connected)
                    {
                        sendMsg(new OmniPodConnectedMessage(comPortsConnected) { Thread = ThreadName });
                    }
                    else
                    {
                        sendMsg(new OmniPodDisconnectedMessage(comPortsConnected) { Thread = ThreadName });
                    }

                    // The remembered list is rebuilt as its own copy, so later comparisons do not
                    // share the list sent in the message.
                    comPorts = new List<string>();
                    foreach (var port in comPortsConnected)                    
                        comPorts.Add(port);                        
                }
            }

            sendUpdateAnyways = false;
        }

        /// <summary>
        /// The comparison is order-sensitive: ["COM3", "COM4"] against ["COM4", "COM3"] is a
        /// change. Two null lists are equal, and one null list counts as a change.
        /// </summary>
        private bool DidListChange(List<string> comPortsConnected)
        {
            if (comPorts == null && comPortsConnected == null)
                return false;
            else if (comPorts == null || comPortsConnected == null)
                return true;
            else if (comPorts.Count != comPortsConnected.Count)
                return true;
            else
            {
                for (int i = 0; i < comPorts.Count; i++)
                    if (comPorts[i] != comPortsConnected[i])
                        return true;

                return false;
            }
        }

        #endregion
    }


    class OmniWindow : Form
    {
        #region Private functions

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetParent")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        public OmniUSB omniUSB;

        #endregion

        #region Public functions

        internal OmniWindow()
        {
            // Reading Handle forces the window handle to be created, which runs OnHandleCreated
            // and makes this a message-only window before OmniUSB receives the handle.
            var handle = this.Handle;
        }

        internal void setCallbackAndInit(Action<List<USBClass.DeviceProperties>> callback, List<USBCommSettings> settings)
        {
            omniUSB = new OmniUSB(callback, this.Handle, true, settings);
        }

        internal void CheckUSB()
        {
            if (omniUSB != null)
                omniUSB.CheckUSB();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            ChangeToMessageOnlyWindow();
        }

        private void ChangeToMessageOnlyWindow()
        {
            // Parenting to HWND_MESSAGE makes the window message-only: it is never shown but still
            // receives messages.
            var HWND_MESSAGE = new IntPtr(-3);
            SetParent(this.Handle, HWND_MESSAGE);
        }

        protected override void WndProc(ref Message m)
        {
            // Base processing runs first, then each message goes to OmniUSB; before
            // setCallbackAndInit the messages are only handled by the base class.
            base.WndProc(ref m);

            if (omniUSB != null)
            {
                omniUSB.ProcessWindowsMessage(ref m);
            }
        }

        #endregion
    }
}
