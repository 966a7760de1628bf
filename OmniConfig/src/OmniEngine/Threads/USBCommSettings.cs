/*
 * Holds the vendor ID, product ID and optional interface number used to pick a USB device. The
 * parameterless constructor gives the same values as GetOmniSettings.
 */
namespace OmniEngine.Threads {
	class USBCommSettings {

		internal uint VID;
		internal uint PID;
		internal uint? MI;

		internal USBCommSettings() {
			VID = 0x29EB;
			PID = 0x00FF;
			MI = 0x01;
		}

		internal USBCommSettings(uint vid, uint pid, uint? mi) {
			VID = vid;
			PID = pid;
			MI = mi;
		}

		internal static USBCommSettings GetOmniSettings() {
			return new USBCommSettings(0x29EB, 0x00FF, 0x01);
		}

		internal static USBCommSettings GetPodSettings() {
			// The pod settings pass a null interface number.
			return new USBCommSettings(0x10C4, 0xEA60, null);
		}

        internal static USBCommSettings GetPodSettings_Production() {
            return new USBCommSettings(0x29EB, 0x7DF, null);
        }
    }
}
