/*
 * Flashes a firmware image into the controller through a DfuDevice in a fixed order: open it,
 * confirm runtime mode, switch to DFU mode, confirm the switch, download, then reset. The path
 * overload reads the file and hands the bytes to the byte overload. Each failing step returns its
 * own text at once and skips the rest, so "OK" comes back only when every step succeeded.
 */
using System.IO;
using TivaDfu;

namespace OmniCommon
{
    /// <summary>
    /// Flashes the Omni's controller (Tiva) with a binary image over USB DFU. Update returns "OK",
    /// or the failure text the firmware windows show.
    /// </summary>
    public class TivaUpdater
    {
        public string Update(string fileName)
        {
            byte[] image;
            try
            {
                // Any read error is caught below and returned as failure text rather than thrown.
                image = File.ReadAllBytes(fileName);
            }
            catch
            {
                return "Failed to read data from file." + fileName;
            }
            return Update(image);
        }

        public string Update(byte[] firmware)
        {
            // A null or empty image gets the same text as an unreadable file, and no device is
            // opened.
            if (firmware == null || firmware.Length == 0)
                return "Failed to read data from file.";

            DfuDevice device = new DfuDevice();
            if (!device.Open())
                return "Failed to initialize";
            if (!device.IsRuntimeMode())
                return "Omni did not start in runtime mode";
            if (!device.SwitchToDfuMode())
                return "Failed to switch to DFU mode";
            if (!device.IsDfuMode())
                return "Check Failed. Failed to switch to DFU mode";
            if (!device.Download(firmware))
                return "Failed to upgrade Tiva";
            if (!device.Reset())
                return "Failed to reset the omni. Please manually reset the omni.";
            return "OK";
        }
    }
}
