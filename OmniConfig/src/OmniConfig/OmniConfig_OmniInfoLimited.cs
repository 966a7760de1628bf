/*
 * Turns engine snapshots of the main device and its pods into small status records that the UI can
 * compare and display. OmniInfoLimited sets Connected, Disconnected or Error from the error state
 * and the USB and serial-port flags, and copies the version strings. PodInfoLimited.CreatePod
 * builds a single-pod record, or one summary record when several pods share a slot; null stands
 * for a disconnected pod. PodsInfoLimited sorts a pod list into Left and Right by Pipe value and
 * guesses a side for pods with no pipe. Equals compares field by field so callers can detect
 * changes, Update refreshes battery and RSSI in place and reports whether anything changed, and
 * ToString gives short status text.
 */
using OmniCommon;
using OmniHid;
using System;
using System.Collections.Generic;
using static OmniConfig.FormManager;

namespace OmniConfig
{
    class OmniInfoLimited
    {
        /// <summary>
        /// These defaults describe a disconnected device with no error, so an instance built by the
        /// parameterless constructor or from null data reads as disconnected.
        /// </summary>
        internal OmniConnectionStatus ConnectionStatus = OmniConnectionStatus.Disconnected;
        internal OmniEngine.SecureAuthenticationProtocolStatus SAPStatus = OmniEngine.SecureAuthenticationProtocolStatus.Unsecure;
        internal OmniEngine.DeviceUpdateStatus UpdateStatus = OmniEngine.DeviceUpdateStatus.NoUpdateAvailable;
        internal OmniEngine.OmniErrors Error = OmniEngine.OmniErrors.OK;

        /// <summary>
        /// The zero value of the enum is used as the default, whatever member that is.
        /// </summary>
        internal OmniModeList GameMode = (OmniModeList)0;
        internal bool ForwardOnly = false;
        internal nrf_raft_tx_power_t PowerLevel = (nrf_raft_tx_power_t)0;

        internal string SerialNumber = string.Empty;
        internal string HWVersion = string.Empty;
        internal string FirmwareVersion = string.Empty;
        internal string RadioFirmwareVersion = string.Empty;
        internal string RadioSettingsVersion = string.Empty;

        /// <summary>
        /// Leaves every field at its default, so the result equals an instance built from null
        /// data.
        /// </summary>
        internal OmniInfoLimited()
        {
        }

        /// <summary>
        /// With null data every field keeps its default. Otherwise an OK error state with both USB
        /// connected and the serial port open gives Connected, with SAP and update status copied.
        /// OK with either flag false gives Disconnected. Any other error state gives Error, with
        /// SAP and update status copied. The remaining fields are copied in every non-null case.
        /// </summary>
        internal OmniInfoLimited(OmniEngine.CompleteOmniData data)
        {
            if (data != null)
            {
                if (data.ErrorState == OmniEngine.OmniErrors.OK)
                {
                    if (data.USBConnected && data.SerialPortOpen)
                    {
                        this.ConnectionStatus = OmniConnectionStatus.Connected;
                        this.SAPStatus = data.SAPStatus;
                        this.UpdateStatus = data.UpdateStatus;
                    }
                    else
                    {
                        // In this branch SAPStatus and UpdateStatus keep their defaults (Unsecure,
                        // NoUpdateAvailable) even if the data carries other values.
                        this.ConnectionStatus = OmniConnectionStatus.Disconnected;
                    }
                }
                else
                {
                    this.ConnectionStatus = OmniConnectionStatus.Error;

                    this.SAPStatus = data.SAPStatus;
                    this.UpdateStatus = data.UpdateStatus;
                }

                // The error is copied on every path, so ToString can report it ahead of the
                // connection state.
                this.Error = data.ErrorState;

                this.GameMode = data.GamePadMode;
                this.ForwardOnly = data.ForwardOnly;
                // The raw OutputPower value is turned into the radio power enum by the engineering
                // form's protocol text helper.
                this.PowerLevel = OmniConfig.FormsEngineeringData.RaftUnivProtocolText.GetPowerEnum(data.OutputPower);

                this.SerialNumber = data.SerialNumber;
                this.HWVersion = data.HardwareVersion;
                this.FirmwareVersion = data.FirmwareVersion;
                this.RadioFirmwareVersion = data.RadioFirmware;
                this.RadioSettingsVersion = data.RadioSettingsVersion;
            }
        }


        /// <summary>
        /// Used for change detection: it returns false at the first differing field. The strings
        /// are compared by content, because the string != operator compares values.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Check for null values and compare run-time types.
            if (obj == null || !(obj is OmniInfoLimited))
                return false;

            OmniInfoLimited d = (OmniInfoLimited)obj;

            if (this.GameMode != d.GameMode)
                return false;
            if (this.Error != d.Error)
                return false;
            if (this.ConnectionStatus != d.ConnectionStatus)
                return false;
            if (this.SAPStatus != d.SAPStatus)
                return false;
            if (this.UpdateStatus != d.UpdateStatus)
                return false;
            if (this.ForwardOnly != d.ForwardOnly)
                return false;
            if (this.PowerLevel != d.PowerLevel)
                return false;

            if (this.SerialNumber != d.SerialNumber)
                return false;
            if (this.HWVersion != d.HWVersion)
                return false;
            if (this.FirmwareVersion != d.FirmwareVersion)
                return false;
            if (this.RadioFirmwareVersion != d.RadioFirmwareVersion)
                return false;
            if (this.RadioSettingsVersion != d.RadioSettingsVersion)
                return false;

            return true;
        }

        /// <summary>
        /// Precedence: a non-OK error gives the error name. Otherwise a Connected device gives its
        /// game mode name, and any other device gives its connection status name. Example: Error
        /// OK, status Disconnected gives "Disconnected".
        /// </summary>
        public override string ToString()
        {
            if (Error != OmniEngine.OmniErrors.OK)
                return Error.ToString();

            if (this.ConnectionStatus == OmniConnectionStatus.Connected)
                return this.GameMode.ToString();

            return this.ConnectionStatus.ToString();
        }


        /// <summary>
        /// Only Connected returns true. Disconnected, Error and any other value return false.
        /// </summary>
        internal static bool IsOmniStatusConnected(OmniConnectionStatus status)
        {
            switch (status)
            {
                case OmniConnectionStatus.Connected:
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The constructor is private, so instances come only from CreatePod. A null PodInfoLimited is
    /// how a disconnected pod is represented.
    /// </summary>
    class PodInfoLimited
    {
        internal string MAC;
        internal bool USBConnection;

        internal PodStatus Status;
        internal bool BatteryCharging;
        internal bool BatteryKnown;
        /// <summary>
        /// The summary record for several pods sets this to double.MinValue and RSSI to
        /// int.MinValue, with BatteryKnown false.
        /// </summary>
        internal double BatteryPercent;

        internal int RSSI;

        internal OmniEngine.DeviceUpdateStatus UpdateStatus = OmniEngine.DeviceUpdateStatus.NoUpdateAvailable;
        internal OmniEngine.OmniErrors Error = OmniEngine.OmniErrors.OK;

        internal string HWVersion = string.Empty;
        internal string RadioFirmwareVersion = string.Empty;
        internal string RadioSettingsVersion = string.Empty;

        private PodInfoLimited()
        {
        }

        /// <summary>
        /// Returns null. PodsInfoLimited treats a null side as disconnected and prints it as "DC".
        /// </summary>
        internal static PodInfoLimited DisconnectedPod()
        {
            return null;
        }

        internal static PodInfoLimited CreatePod(OmniEngine.CompletePodData data)
        {
            if(data == null)
            {
                return DisconnectedPod();
            }

            // USBConnection is true when ComPort differs from the empty string. Battery, RSSI,
            // version and update fields are copied whatever the error state.
            PodInfoLimited pod = new PodInfoLimited() { USBConnection = data.ComPort != string.Empty, MAC = string.Copy(data.MACAddress), BatteryCharging = data.BatteryCharging, BatteryKnown = data.BatteryLifeKnown, BatteryPercent = data.BatteryLife, RSSI = data.RSSI, HWVersion = data.HardwareVersion, RadioFirmwareVersion = data.FirmwareVersion, RadioSettingsVersion = data.RadioSettingsVersion, UpdateStatus = data.UpdateStatus };

            // With no error, the status depends only on ComPort: empty means wireless and anything
            // else means wired. Any error gives PodStatus.Error and keeps the engine's error
            // value.
            if (data.ErrorState == OmniEngine.OmniErrors.OK)
            {
                pod.Status = data.ComPort == string.Empty ? PodStatus.Wireless_SinglePod : PodStatus.Wired_SinglePod;
                pod.Error = OmniEngine.OmniErrors.OK;
            }
            else
            {
                pod.Status = PodStatus.Error;
                pod.Error = data.ErrorState;
            }

            return pod;
        }

        /// <summary>
        /// A null or empty list gives null, and one entry goes to the single-pod overload. Two or
        /// more give a summary record with an empty MAC and placeholder battery and RSSI values.
        /// Only the first entry's ComPort chooses wired or wireless. Example: three entries where
        /// the first has a non-empty ComPort give Wired_MultiplePods with USBConnection true.
        /// </summary>
        internal static PodInfoLimited CreatePod(List<OmniEngine.CompletePodData> data)
        {
            if (data == null)
            {
                return DisconnectedPod();
            }

            if (data.Count == 0)
            {
                return DisconnectedPod();
            }

            if(data.Count == 1)
            {
                return CreatePod(data[0]);
            }

            return new PodInfoLimited() { MAC = string.Empty, USBConnection = data[0].ComPort != string.Empty, Status = data[0].ComPort == string.Empty ? PodStatus.Wireless_MultiplePods : PodStatus.Wired_MultiplePods, Error = OmniEngine.OmniErrors.OK, BatteryCharging = false, BatteryKnown = false, BatteryPercent = double.MinValue, RSSI = int.MinValue, HWVersion = string.Empty, RadioFirmwareVersion = string.Empty, RadioSettingsVersion = string.Empty, UpdateStatus = OmniEngine.DeviceUpdateStatus.NoUpdateAvailable };
        }

        /// <summary>
        /// Returns false only when the battery is already known and all three values equal the
        /// stored ones. Otherwise it stores them, marks the battery known and returns true. The
        /// first call after CreatePod on a summary record therefore always returns true. Example:
        /// stored 0.5, not charging, RSSI -60; Update(0.5, false, -60) gives false and Update(0.6,
        /// false, -60) gives true.
        /// </summary>
        internal bool Update(double percent, bool charging, int RSSI)
        {
            if (this.BatteryKnown)
                if (this.BatteryPercent == percent && this.BatteryCharging == charging && this.RSSI == RSSI)
                    return false;

            BatteryKnown = true;
            this.BatteryPercent = percent;
            this.BatteryCharging = charging;
            this.RSSI = RSSI;

            return true;
        }

        /// <summary>
        /// Returns false at the first differing field. Doubles are compared with !=, so two summary
        /// records with BatteryPercent at double.MinValue compare equal on that field.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Check for null values and compare run-time types.
            if (obj == null || !(obj is PodInfoLimited))
                return false;

            PodInfoLimited d = (PodInfoLimited)obj;

            if (this.MAC != d.MAC)
                return false;
            if (this.USBConnection != d.USBConnection)
                return false;
            if (this.Status != d.Status)
                return false;
            if (this.UpdateStatus != d.UpdateStatus)
                return false;
            if (this.BatteryCharging != d.BatteryCharging)
                return false;
            if (this.BatteryKnown != d.BatteryKnown)
                return false;
            if (this.BatteryPercent != d.BatteryPercent)
                return false;
            if (this.RSSI != d.RSSI)
                return false;

            if (this.RadioFirmwareVersion != d.RadioFirmwareVersion)
                return false;
            if (this.RadioSettingsVersion != d.RadioSettingsVersion)
                return false;

            return true;
        }

        /// <summary>
        /// Gives only the status name, for example "Wireless_SinglePod".
        /// </summary>
        public override string ToString()
        {
            return this.Status.ToString();
        }
    }

    /// <summary>
    /// Holds the pod for each side. A null side means no pod is assigned to it.
    /// </summary>
    class PodsInfoLimited
    {
        internal PodInfoLimited Left = null;
        internal PodInfoLimited Right = null;

        internal PodsInfoLimited()
        {
        }

        /// <summary>
        /// data must not be null, because FindAll is called on it directly. Pipe "1" goes to Right
        /// and Pipe "2" goes to Left. One match on a side gives a single-pod record and several
        /// give a summary record. The connected flags record which sides were found, and they drive
        /// the guessing of sides for pods whose Pipe is empty or "Unknown".
        /// </summary>
        internal PodsInfoLimited(List<OmniEngine.CompletePodData> data)
        {
            bool connctedRight = true;
            bool connctedLeft = true;

            List<OmniEngine.CompletePodData> right = data.FindAll(it => it.Pipe == "1");

            if (right == null)
                connctedRight = false;
            else if (right.Count == 0)
                connctedRight = false;
            else if (right.Count == 1)
                Right = PodInfoLimited.CreatePod(right[0]);
            else
                Right = PodInfoLimited.CreatePod(right);


            List<OmniEngine.CompletePodData> left = data.FindAll(it => it.Pipe == "2");

            if (left == null)
             connctedLeft = false;
            else if (left.Count == 0)
                connctedLeft = false;
            else if (left.Count == 1)
                Left = PodInfoLimited.CreatePod(left[0]);
            else
                Left = PodInfoLimited.CreatePod(left);


            // No side was found by pipe, so unassigned pods are placed by order.
            if (!connctedLeft && !connctedRight)
            {
                List<OmniEngine.CompletePodData> first = data.FindAll(it => it.Pipe == string.Empty || it.Pipe == "Unknown");

                // With no unassigned pods both sides stay null.
                if (first == null) return;
                if (first.Count == 0) return;

                // Guess left or right

                if (first.Count > 0)
                {
                    // The first unassigned pod always becomes Left. Exactly two make the second
                    // one Right. More than two make Right a summary of the whole unassigned list,
                    // which includes the first pod. Example: three unassigned pods give Left as
                    // the first pod alone and Right as Wired_ or Wireless_MultiplePods.
                    Left = PodInfoLimited.CreatePod(first[0]);

                    if (first.Count == 2)
                        Right = PodInfoLimited.CreatePod(first[1]);
                    else if (first.Count > 2)
                        Right = PodInfoLimited.CreatePod(first);
                }
            }
            else if (!connctedLeft && connctedRight)
            {
                // Only Right was found. Left is built from the unassigned pods with the list
                // overload, so none gives null, one gives a single pod and several give a summary.
                List<OmniEngine.CompletePodData> first = data.FindAll(it => it.Pipe == string.Empty || it.Pipe == "Unknown");
                Left = PodInfoLimited.CreatePod(first);
            }
            else if (connctedLeft && !connctedRight)
            {
                // The mirror case: only Left was found, so Right is built from the unassigned
                // pods.
                List<OmniEngine.CompletePodData> first = data.FindAll(it => it.Pipe == string.Empty || it.Pipe == "Unknown");
                Right = PodInfoLimited.CreatePod(first);
            }
            else
            {
                // Both are known
            }
        }

        /// <summary>
        /// Left is checked before Right, and the first side whose MAC matches is updated. The
        /// result is None when no side matches, a matching side is null, or the values did not
        /// change. Summary records have an empty MAC, so they match only an empty MACAddress.
        /// </summary>
        internal PodUpdated Update(string MACAddress, double percent, bool charging, int RSSI)
        {
            if (Left != null)
                if (Left.MAC == MACAddress)
                    return Left.Update(percent, charging, RSSI) ? PodUpdated.LeftUpdate : PodUpdated.None;

            if (Right != null)
                if (Right.MAC == MACAddress)
                    return Right.Update(percent, charging, RSSI) ? PodUpdated.RightUpdate : PodUpdated.None;

            return PodUpdated.None;
        }

        /// <summary>
        /// A side that is null in one object but not in the other makes them differ. Two null sides
        /// count as equal. Two non-null sides are compared with PodInfoLimited.Equals.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Check for null values and compare run-time types.
            if (obj == null || !(obj is PodsInfoLimited))
                return false;

            PodsInfoLimited d = (PodsInfoLimited)obj;

            if (this.Left == null && d.Left != null || this.Left != null && d.Left == null)
                return false;

            if (this.Right == null && d.Right != null || this.Right != null && d.Right == null)
                return false;

            if(this.Left != null && d.Left != null)
            if (!this.Left.Equals(d.Left))
                return false;

            if (this.Right != null && d.Right != null)
                if (!this.Right.Equals(d.Right))
                return false;

            return true;
        }

        /// <summary>
        /// A null side prints as "DC". Example: a wired left pod and no right pod give
        /// "Wired_SinglePod/DC".
        /// </summary>
        public override string ToString()
        {
            return (Left == null ? "DC" : Left.ToString()) + "/" + (Right == null ? "DC" : Right.ToString());
        }
    }
}
