/*
 * Finds connected USB devices that match a list of vendor, product and optional interface settings
 * and hands every match to a callback. The constructor subscribes CheckUSB to the USB object's
 * device-change event. It registers for device-change notifications only when the window handle is
 * nonzero, and it can run one scan right away. Scans and setup lock on the instance so that they
 * never overlap.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace OmniEngine.Threads {
	class OmniUSB {

		USBClass usb;
		Action<List<USBClass.DeviceProperties>> EventCallback;
		List<USBCommSettings> usbSettings = new List<USBCommSettings>();

		internal OmniUSB(Action<List<USBClass.DeviceProperties>> ApiCallback, IntPtr windowsHandle, bool checkConnected, List<USBCommSettings> settings) {
			EventCallback = ApiCallback;
			usbSettings = settings;

			lock (this) {

				// Setup the USB and then check ...
				usb = new USBClass();
				usb.USBDeviceChanged += CheckUSB;

				if (windowsHandle != IntPtr.Zero)
					usb.RegisterForDeviceChange(true, windowsHandle);

				if (checkConnected)
					CheckUSB();
			}
		}

		/// <summary>
		/// Gathers matches from every setting into one list before calling back. A null settings
		/// list still calls back with an empty list.
		/// </summary>
		internal void CheckUSB() {

			// Lock ourselves in
			lock (this) {
				// See if any device is attached ...
				List<USBClass.DeviceProperties> pods = new List<USBClass.DeviceProperties>();

				if (usbSettings != null) {
					for (int x = 0; x < usbSettings.Count; x++) {
						// Search for pod devices:
						List<USBClass.DeviceProperties> pods_found = new List<USBClass.DeviceProperties>();

						bool foundProductUsb = USBClass.GetUSBDevice(usbSettings[x].VID, usbSettings[x].PID, ref pods_found, true, usbSettings[x].MI);
						if (foundProductUsb) {
							foreach (USBClass.DeviceProperties dev in pods_found)
								pods.Add(dev);
						}
					}
				}
				EventCallback(pods);
			}
		}

		/// <summary>
		/// Passes the fields of a window message on to the USB object.
		/// </summary>
		internal void ProcessWindowsMessage(ref Message m) {
			usb.ProcessWindowsMessage(m.Msg, m.WParam, m.LParam);
		}
	}
}
