// Stand-in for the pod's USB bridge (the vendor's USB-to-serial chip library, whose GPIO line tells
// whether the pod's radio sits in its bootloader and which can reset the pod), not to be had here.
// The pod's bootloader line is a marker file in the temp folder, "omni_pod_bootloader_" plus the
// port's file name, that the Omni device stand-in writes while a pod is in its bootloader. A reset
// leaves the marker USBClass.ResetMarker, so the pod's port is gone while the pod restarts.
using System;
using System.IO;

namespace OmniEngine.Threads
{
    public class PodUSBComms
    {
        private string marker, path;

        public void Open(string port)
        {
            path = port.Replace(@"\\.\", "");
            if (!File.Exists(path))
                throw new IOException("No device at " + port);
            marker = Path.Combine(Path.GetTempPath(), "omni_pod_bootloader_" + Path.GetFileName(path));
        }

        public bool IsBootloaderMode()
        {
            return File.Exists(marker);
        }

        /// <summary>
        /// Resetting the pod takes it out of its bootloader and restarts it.
        /// </summary>
        public void ResetPod()
        {
            File.Delete(marker);
            File.WriteAllText(USBClass.ResetMarker(path), "");
        }

        public void Close()
        {
            marker = null;
        }
    }
}
