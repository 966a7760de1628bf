// Stand-in for the Tiva USB DFU library (the vendor's driver and DLL that switch the Omni's
// controller from runtime mode to DFU mode, download a firmware image and reset it), not to be
// had here. The "device" is the folder named by the environment variable OMNI_DFU_DIR: Open
// succeeds while that folder exists (it fails when the variable is unset), the device starts in
// runtime mode, and Download writes the image there as tiva_firmware.bin, where a run can read it
// back. From the switch to DFU mode until the controller has restarted (a second after Reset) the
// folder holds the file dfu_mode; the USBClass stand-in reports the Omni's serial port gone
// meanwhile, as Windows does while the controller re-enumerates.
using System;
using System.IO;
using System.Threading;

namespace TivaDfu
{
    public class DfuDevice
    {
        private const int RestartTime = 1000;
        private string folder;
        private bool dfuMode;

        public bool Open()
        {
            folder = Environment.GetEnvironmentVariable("OMNI_DFU_DIR");
            return !string.IsNullOrEmpty(folder) && Directory.Exists(folder);
        }

        public bool IsRuntimeMode() { return !dfuMode; }

        public bool IsDfuMode() { return dfuMode; }

        public bool SwitchToDfuMode()
        {
            dfuMode = true;
            File.WriteAllText(Path.Combine(folder, "dfu_mode"), "");
            return true;
        }

        public bool Download(byte[] image)
        {
            if (!dfuMode)
                return false;
            File.WriteAllBytes(Path.Combine(folder, "tiva_firmware.bin"), image);
            return true;
        }

        public bool Reset()
        {
            dfuMode = false;
            Thread.Sleep(RestartTime);
            File.Delete(Path.Combine(folder, "dfu_mode"));
            return true;
        }
    }
}
