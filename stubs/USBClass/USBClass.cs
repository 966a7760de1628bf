// Stand-in for USBClass, the Windows device-registry helper (looks up attached USB devices by
// VID/PID with their COM ports, and turns WM_DEVICECHANGE into USBDeviceChanged), not to be had
// here. The ports come from environment variables:
//   OMNI_DEVICE_PORT  path of the Omni device stand-in's port (its pty), for the Omni's ids
//                     (VID 0x29EB, PID 0x00FF);
//   OMNI_POD_PORTS    comma-separated paths of the pods' ports, for the pods' ids (VID 0x29EB,
//                     PID 0x07DF).
// A port is reported while its path exists; none when the variable is unset; the Omni's none while
// the TivaDfu stand-in has its controller in DFU mode (OMNI_DFU_DIR/dfu_mode exists), and a pod's
// for a second after the PodUSBComms stand-in resets it (as while the pod re-enumerates). After
// RegisterForDeviceChange the paths are polled until the registering thread ends (as a window's
// notifications end with its thread), and USBDeviceChanged is raised when one appears
// or disappears.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace OmniEngine.Threads
{
    public class USBClass
    {
        public class DeviceProperties
        {
            public string COMPort;
        }

        private const uint OmniVID = 0x29EB, OmniPID = 0x00FF;
        private const uint PodVID = 0x29EB, PodPID = 0x07DF;
        /// <summary>
        /// Milliseconds between looks at the ports' paths.
        /// </summary>
        private const int PollInterval = 500;
        /// <summary>
        /// Milliseconds a reset pod takes to come back.
        /// </summary>
        private const int PodRestartTime = 1000;

        private Timer pollTimer;
        private string lastPorts;
        private Thread windowThread;

        public event Action USBDeviceChanged;

        /// <summary>
        /// Adds one entry per existing port of the device with these ids; true when any was added.
        /// </summary>
        public static bool GetUSBDevice(uint VID, uint PID, ref List<DeviceProperties> ListOfDP, bool GetCOMPort, uint? MI)
        {
            bool found = false;
            foreach (string port in Ports(VID, PID))
            {
                ListOfDP.Add(new DeviceProperties() { COMPort = port });
                found = true;
            }
            return found;
        }

        public void RegisterForDeviceChange(bool Register, IntPtr WindowHandle)
        {
            if (Register)
            {
                windowThread = Thread.CurrentThread;
                lastPorts = AllPorts();
                pollTimer = new Timer(Poll, null, PollInterval, PollInterval);
            }
            else if (pollTimer != null)
            {
                pollTimer.Dispose();
                pollTimer = null;
            }
        }

        /// <summary>
        /// No device-change messages arrive here; changes are found by polling.
        /// </summary>
        public void ProcessWindowsMessage(int Msg, IntPtr WParam, IntPtr LParam)
        {
        }

        /// <summary>
        /// Ends with the thread that registered (a window's notifications end with its thread).
        /// </summary>
        private void Poll(object state)
        {
            if (!windowThread.IsAlive)
            {
                RegisterForDeviceChange(false, IntPtr.Zero);
                return;
            }
            string ports = AllPorts();
            if (ports != lastPorts)
            {
                lastPorts = ports;
                USBDeviceChanged?.Invoke();
            }
        }

        private static string AllPorts()
        {
            return string.Join(",", Ports(OmniVID, OmniPID)) + ";" + string.Join(",", Ports(PodVID, PodPID));
        }

        private static IEnumerable<string> Ports(uint vid, uint pid)
        {
            string setting = null;
            string dfu = Environment.GetEnvironmentVariable("OMNI_DFU_DIR");
            if (vid == OmniVID && pid == OmniPID && !(dfu != null && File.Exists(Path.Combine(dfu, "dfu_mode"))))
                setting = Environment.GetEnvironmentVariable("OMNI_DEVICE_PORT");
            else if (vid == PodVID && pid == PodPID)
                setting = Environment.GetEnvironmentVariable("OMNI_POD_PORTS");
            if (string.IsNullOrEmpty(setting))
                yield break;
            foreach (string port in setting.Split(','))
                if (File.Exists(port) && !(pid == PodPID && (DateTime.Now - File.GetLastWriteTime(ResetMarker(port))).TotalMilliseconds < PodRestartTime))
                    yield return port;
        }

        /// <summary>
        /// The file PodUSBComms.ResetPod leaves in the temp folder when it resets the pod on this port.
        /// </summary>
        internal static string ResetMarker(string port)
        {
            return Path.Combine(Path.GetTempPath(), "omni_pod_reset_" + Path.GetFileName(port));
        }
    }
}
