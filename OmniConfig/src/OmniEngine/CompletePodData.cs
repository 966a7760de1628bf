/*
 * Holds a pod's radio, board, battery and connection details on top of the PodData fields, using
 * the text "Unknown" and an RSSI of int.MinValue to mark values not yet read. The SetInfo
 * overloads fill it from protocol, board and battery replies. Update merges a newer snapshot into
 * it, keeping known values wherever the newer one still holds a marker.
 * SetRadioSettingsVersionNumber matches the stored radio values against a list of settings to name
 * a version. Equality covers all fields declared here plus several from PodData, and static
 * helpers build error-state records and one-line settings summaries.
 */
using OmniCommon;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OmniEngine
{
    /// <summary>
    /// For a full list of info, use this. This will be and is bigger than ListViewData
    /// </summary>
    public class CompletePodData : PodData
    {
        /// <summary>
        /// Radio parameters are kept as text produced by ToString on the values in
        /// SetInfo(RaftUnivProtocolInfo), so comparisons with BasicRadioSettings and the "Unknown"
        /// marker are plain string comparisons.
        /// </summary>
        public string TimeSlotPeriod;  //maps to omni
        public string TimeSlotPerChannel;  //maps to omni
        public string MaxReTransmit;  //maps to omni
        public string DeviceChannelSelectionPolicy;
        public string OutputPower; //maps to omni
        public string DataRate;  //maps to omni
        /// <summary>
        /// SyncLife also takes part in MatchesSettings, although it has no "maps to omni" tag.
        /// </summary>
        public string SyncLife;
        /// <summary>
        /// Set by SetRadioSettingsVersionNumber, either to a matching settings version or to the
        /// factory default; it is not read from the pod directly.
        /// </summary>
        public string RadioSettingsVersion;
        /// <summary>
        /// Filled by SetInfo(BoardInfo) and, unlike the radio fields, included in GetHashCode.
        /// </summary>
        public string LocationAssignment;
        public bool Connected;
        public string ComPort;
        /// <summary>
        /// BatteryLife is only meaningful when BatteryLifeKnown is true; while it is false the
        /// value stays at 0.0.
        /// </summary>
        public double BatteryLife;
        public bool BatteryCharging;
        public bool BatteryLifeKnown;
        /// <summary>
        /// int.MinValue marks an unknown signal strength, and Update keeps the current RSSI
        /// whenever the incoming one still holds this marker.
        /// </summary>
        public int RSSI;
        public string Pipe;
        /// <summary>
        /// ErrorState and UpdateStatus are always overwritten by Update, so a newer snapshot with
        /// OK clears an earlier error.
        /// </summary>
        public OmniErrors ErrorState;
        public DeviceUpdateStatus UpdateStatus;

        /// <summary>
        /// Every text field starts as "Unknown", except ComPort, which starts empty. These markers
        /// matter because Update skips incoming values equal to "Unknown", so a fresh object merged
        /// into a populated one leaves those fields alone.
        /// </summary>
        public CompletePodData()
        {
            // Base members are handled in PodData

            TimeSlotPeriod = "Unknown";
            TimeSlotPerChannel = "Unknown";
            MaxReTransmit = "Unknown";
            DeviceChannelSelectionPolicy = "Unknown";
            OutputPower = "Unknown";
            DataRate = "Unknown";
            SyncLife = "Unknown";
            RadioSettingsVersion = "Unknown";
            LocationAssignment = "Unknown";
            
            Connected = false;
            ComPort = string.Empty;
            BatteryLife = 0.0;
            BatteryCharging = false;
            BatteryLifeKnown = false;
            RSSI = int.MinValue;
            Pipe = "Unknown";
            ErrorState = OmniErrors.OK;
            UpdateStatus = DeviceUpdateStatus.NoUpdateAvailable;
        }

        /// <summary>
        /// Copies old_data field by field, with string.Copy giving each string field a new
        /// instance. string.Copy throws ArgumentNullException on null, so every string field of
        /// old_data must be non-null.
        /// </summary>
        public CompletePodData(CompletePodData old_data) : base(old_data)
        {
            //base copy constructor handles the PodData fields
            //now data specific to CompletePodData
            TimeSlotPeriod = string.Copy(old_data.TimeSlotPeriod);
            TimeSlotPerChannel = string.Copy(old_data.TimeSlotPerChannel);
            MaxReTransmit = string.Copy(old_data.MaxReTransmit);
            DeviceChannelSelectionPolicy = string.Copy(old_data.DeviceChannelSelectionPolicy);
            OutputPower = string.Copy(old_data.OutputPower);
            DataRate = string.Copy(old_data.DataRate);
            SyncLife = string.Copy(old_data.SyncLife);
            RadioSettingsVersion = string.Copy(old_data.RadioSettingsVersion);
            LocationAssignment = string.Copy(old_data.LocationAssignment);
            Connected = old_data.Connected;
            ComPort = string.Copy(old_data.ComPort);
            BatteryLife = old_data.BatteryLife;
            BatteryCharging = old_data.BatteryCharging;
            BatteryLifeKnown = old_data.BatteryLifeKnown;
            RSSI = old_data.RSSI;
            Pipe = string.Copy(old_data.Pipe);
            ErrorState = old_data.ErrorState;
            UpdateStatus = old_data.UpdateStatus;
        }

        /// <summary>
        /// Returns a separate object built through the copy constructor, so later changes to either
        /// object do not show up in the other.
        /// </summary>
        public CompletePodData DeepCopy()
        {
            return new CompletePodData(this);
        }

        /// <summary>
        /// Promotes a plain PodData by letting the base copy its fields, then applies the same
        /// "Unknown", empty, zero and int.MinValue defaults as the parameterless constructor.
        /// </summary>
        public CompletePodData(PodData old_data) : base(old_data)
        {
            TimeSlotPeriod = "Unknown";
            TimeSlotPerChannel = "Unknown";
            MaxReTransmit = "Unknown";
            DeviceChannelSelectionPolicy = "Unknown";
            OutputPower = "Unknown";
            DataRate = "Unknown";
            SyncLife = "Unknown";
            RadioSettingsVersion = "Unknown";
            LocationAssignment = "Unknown";
            
            Connected = false;
            ComPort = string.Empty;
            BatteryLife = 0.0;
            BatteryCharging = false;
            BatteryLifeKnown = false;
            RSSI = int.MinValue;
            Pipe = "Unknown";
            ErrorState = OmniErrors.OK;
            UpdateStatus = DeviceUpdateStatus.NoUpdateAvailable;
        }

        /// <summary>
        /// Copies the radio parameters from a protocol reply and reconciles OmniSelection with the
        /// pod's OmniDefinition. A chSet of -1 means no caller override.
        /// </summary>
        public void SetInfo(RaftUnivProtocolInfo info, int chSet = -1)
        {
            int _chSet;
            // When OmniSelection already holds a number, the local choice is kept only if it maps
            // onto the pod's definition through (n - 1) % 13. For example, with "15" and
            // OmniDefinition 1, (15 - 1) % 13 = 1, so "15" stays. With OmniDefinition 4 it becomes
            // "5".
            if (int.TryParse(this.OmniSelection, out _chSet))
            {
                int new_set = _chSet;
                // A caller-supplied chSet replaces the stored number as the candidate, but it
                // still has to agree with the pod's definition to be kept.
                if (chSet != -1)
                    new_set = chSet;
                this.OmniSelection = (((new_set - 1) % 13) == info.OmniDefinition ? (new_set).ToString() :
                    (info.OmniDefinition + 1).ToString());
            }
            else
            {
                //wasn't initialized from our side first,
                //just check what the pod thinks and assign it

                this.OmniSelection = (info.OmniDefinition + 1).ToString();
            }

            // These overwrite unconditionally, so any "Unknown" marker in these fields is gone
            // after the first protocol reply.
            this.TimeSlotPeriod = info.TimeslotPeriod.ToString();
            this.TimeSlotPerChannel = info.TimeslotsPerChannel.ToString();
            this.MaxReTransmit = info.MaxRetransmit.ToString();
            this.DeviceChannelSelectionPolicy = info.DeviceChannelSelectionPolicy.ToString();
            this.OutputPower = info.OutputPower.ToString();
            this.DataRate = info.DataRate.ToString();
            this.SyncLife = info.SyncLife.ToString();

            return;
        }

        /// <summary>
        /// Fills LocationAssignment here and the board identity fields inherited from PodData. It
        /// replaces them outright, unlike Update, which skips "Unknown".
        /// </summary>
        public void SetInfo(BoardInfo info)
        {
            this.LocationAssignment = info.LocationAssignment;
            this.HardwareVersion = info.HardwareVersion;
            this.FirmwareVersion = info.FirmwareVersion;
            this.RadioSiliconFirmware = info.RadioSiliconFirmwareVersion;
            this.RadioSiliconHardware = info.RadioSiliconHardwareVersion;
            this.MACAddress = info.MACAddress;
            return;
        }

        /// <summary>
        /// Takes all three battery values together, so BatteryLife and BatteryLifeKnown always come
        /// from the same reply.
        /// </summary>
        public void SetInfo(BatteryInfo info)
        {
            this.BatteryLifeKnown = info.BatteryLifeKnown;
            this.BatteryLife = info.BatteryLife;
            this.BatteryCharging = info.BatteryCharging;
            return;
        }

        /// <summary>
        /// XORs the hashes of a subset of the fields compared by ==, so objects that are equal also
        /// hash equally. Each string field used here must be non-null or the call throws.
        /// </summary>
        public override int GetHashCode()
        {
            {
                int hash = 0;
                hash ^= this.DisplayName.GetHashCode();
                hash ^= this.BaseAddress0.GetHashCode();
                hash ^= this.BaseAddress1.GetHashCode();
                hash ^= this.OmniSelection.GetHashCode();
                hash ^= this.LocationAssignment.GetHashCode();
                hash ^= this.ComPort.GetHashCode();
                hash ^= this.BatteryLife.GetHashCode();
                hash ^= this.BatteryCharging.GetHashCode();
                hash ^= this.BatteryLifeKnown.GetHashCode();

                return hash;
            }
        }

        /// <summary>
        /// Delegates to the == operator, so Equals and == give the same answer for CompletePodData,
        /// and any other type is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is CompletePodData)
                return this == ((CompletePodData)obj);
            else
                return false;
        }

        /// <summary>
        /// ReferenceEquals handles the both-null and same-instance cases first. The casts to object
        /// below avoid re-entering this operator.
        /// </summary>
        public static bool operator ==(CompletePodData a, CompletePodData b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                // After the null checks, equality means every listed field matches, including the
                // volatile ones such as RSSI, BatteryLife and Connected, so two readings of the
                // same pod taken moments apart can compare unequal.
                return false;
            }

            // Return true if the fields match:
            return a.DisplayName == b.DisplayName
                && a.MACAddress == b.MACAddress
                && a.SerialNumber == b.SerialNumber
                && a.BaseAddress0 == b.BaseAddress0
                && a.BaseAddress1 == b.BaseAddress1
                && a.HardwareVersion == b.HardwareVersion
                && a.FirmwareVersion == b.FirmwareVersion
                && a.RadioSiliconFirmware == b.RadioSiliconFirmware
                && a.RadioSiliconHardware == b.RadioSiliconHardware
                && a.OmniSelection == b.OmniSelection

                && a.TimeSlotPeriod == b.TimeSlotPeriod
                && a.TimeSlotPerChannel == b.TimeSlotPerChannel
                && a.MaxReTransmit == b.MaxReTransmit
                && a.DeviceChannelSelectionPolicy == b.DeviceChannelSelectionPolicy
                && a.OutputPower == b.OutputPower
                && a.DataRate == b.DataRate
                && a.SyncLife == b.SyncLife
                && a.RadioSettingsVersion == b.RadioSettingsVersion
                && a.LocationAssignment == b.LocationAssignment
                && a.Connected == b.Connected
                && a.ComPort == b.ComPort
                && a.BatteryLife == b.BatteryLife
                && a.BatteryCharging == b.BatteryCharging
                && a.BatteryLifeKnown == b.BatteryLifeKnown
                && a.RSSI == b.RSSI
                && a.Pipe == b.Pipe
                && a.ErrorState == b.ErrorState
                && a.UpdateStatus == b.UpdateStatus;
        }

        /// <summary>
        /// Defined through == so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=(CompletePodData a, CompletePodData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Order-sensitive comparison: lists holding the same pods in a different order are
        /// unequal. Two null lists count as equal, and the elements are compared with the ==
        /// operator above.
        /// </summary>
        public static bool ListCompare(List<CompletePodData> a, List<CompletePodData> b)
        {
            // If both are null, return true.
            if ((a == null) && (b == null))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if ((a == null) || (b == null))
            {
                return false;
            }
            // The count check lets the loop index b by a's positions without going out of range.
            if (a.Count != b.Count)
                return false;

            for (int i = 0; i < a.Count; i++)
                if (a[i] != b[i])
                    return false;

            return true;
        }

        /// <summary>
        /// Merges a newer snapshot into this object. Strings take the incoming value unless it is
        /// the "Unknown" marker, or "My Pod" for DisplayName, so partial updates never erase known
        /// data.
        /// </summary>
        public void Update(CompletePodData updatedData)
        {
            DisplayName = updatedData.DisplayName == "My Pod" ? DisplayName : string.Copy(updatedData.DisplayName);
            SerialNumber = updatedData.SerialNumber == "Unknown" ? SerialNumber : string.Copy(updatedData.SerialNumber);
            MACAddress = updatedData.MACAddress == "Unknown" ? MACAddress : string.Copy(updatedData.MACAddress);
            BaseAddress0 = updatedData.BaseAddress0 == "Unknown" ? BaseAddress0 : string.Copy(updatedData.BaseAddress0);
            BaseAddress1 = updatedData.BaseAddress1 == "Unknown" ? BaseAddress1 : string.Copy(updatedData.BaseAddress1);
            HardwareVersion = updatedData.HardwareVersion == "Unknown" ? HardwareVersion : string.Copy(updatedData.HardwareVersion);
            FirmwareVersion = updatedData.FirmwareVersion == "Unknown" ? FirmwareVersion : string.Copy(updatedData.FirmwareVersion);
            RadioSiliconFirmware = updatedData.RadioSiliconFirmware == "Unknown" ? RadioSiliconFirmware : string.Copy(updatedData.RadioSiliconFirmware);
            RadioSiliconHardware = updatedData.RadioSiliconHardware == "Unknown" ? RadioSiliconHardware : string.Copy(updatedData.RadioSiliconHardware);
            //CompletePodData specifics
            TimeSlotPeriod = updatedData.TimeSlotPeriod == "Unknown" ? TimeSlotPeriod : string.Copy(updatedData.TimeSlotPeriod);
            TimeSlotPerChannel = updatedData.TimeSlotPerChannel == "Unknown" ? TimeSlotPerChannel : string.Copy(updatedData.TimeSlotPerChannel);
            MaxReTransmit = updatedData.MaxReTransmit == "Unknown" ? MaxReTransmit : string.Copy(updatedData.MaxReTransmit);
            DeviceChannelSelectionPolicy = updatedData.DeviceChannelSelectionPolicy == "Unknown" ? DeviceChannelSelectionPolicy : string.Copy(updatedData.DeviceChannelSelectionPolicy);
            OutputPower = updatedData.OutputPower == "Unknown" ? OutputPower : string.Copy(updatedData.OutputPower);
            DataRate = updatedData.DataRate == "Unknown" ? DataRate : string.Copy(updatedData.DataRate);
            SyncLife = updatedData.SyncLife == "Unknown" ? SyncLife : string.Copy(updatedData.SyncLife);
            RadioSettingsVersion = updatedData.RadioSettingsVersion == "Unknown" ? RadioSettingsVersion : string.Copy(updatedData.RadioSettingsVersion);
            LocationAssignment = updatedData.LocationAssignment == "Unknown" ? LocationAssignment : string.Copy(updatedData.LocationAssignment);
            // ComPort and Pipe follow the same rule; an incoming ComPort that is empty rather than
            // "Unknown" is still copied over.
            ComPort = updatedData.ComPort == "Unknown" ? ComPort : string.Copy(updatedData.ComPort);
            Pipe = updatedData.Pipe == "Unknown" ? Pipe : string.Copy(updatedData.Pipe);
          
            // OmniSelection is replaced when the current value is not a number, or when both are
            // numbers that map to different definitions through (n - 1) % 13. With current "15"
            // and incoming "2", both give 1, so "15" is kept; incoming "3" gives 2 and replaces
            // it. A non-numeric incoming value never replaces a numeric one.
            if (updatedData.OmniSelection != "Unknown")
            {
                int updatedSetting, thisSetting;
                bool updatedCircularSetting = int.TryParse(updatedData.OmniSelection, out updatedSetting);
                bool thisCircularSetting = int.TryParse(this.OmniSelection, out thisSetting);
                if (!thisCircularSetting)
                    this.OmniSelection = string.Copy(updatedData.OmniSelection);
                else
                    if (updatedCircularSetting)
                        if (!( ((updatedSetting - 1) % 13) == ((thisSetting - 1) % 13)))
                            this.OmniSelection = string.Copy(updatedData.OmniSelection);
            }

            // Connection, battery, error and update state always come from the newer snapshot,
            // because these describe the present state rather than a fixed property.
            Connected = updatedData.Connected;
            BatteryLife = updatedData.BatteryLife;
            BatteryCharging = updatedData.BatteryCharging;
            BatteryLifeKnown = updatedData.BatteryLifeKnown;
            RSSI = updatedData.RSSI == int.MinValue ? RSSI : updatedData.RSSI;

            ErrorState = updatedData.ErrorState;
            UpdateStatus = updatedData.UpdateStatus;
        }

        /// <summary>
        /// Builds a record for a pod whose radio is stuck in its boot loader. Connected is true and
        /// only the port, name, firmware version and error are set; all else keeps the constructor
        /// defaults.
        /// </summary>
        internal static CompletePodData GetPodData_StuckInBootloader(string comport, string fwvers)
        {
            return new CompletePodData()
            {
                ComPort = comport,
                Connected = true,
                DisplayName = "Clyde",
                FirmwareVersion = fwvers,
                ErrorState = OmniErrors.RadioStuckInBootLoader
            };
        }

        /// <summary>
        /// Same shape as the boot-loader record, marking a port that was found but could not be
        /// opened.
        /// </summary>
        internal static CompletePodData GetPodData_FailedOpenComPort(string comport, string fwvers)
        {
            return new CompletePodData()
            {
                ComPort = comport,
                Connected = true,
                DisplayName = "Clyde",
                FirmwareVersion = fwvers,
                ErrorState = OmniErrors.FailedOpenComPort
            };
        }

        /// <summary>
        /// No port was detected, so ComPort stays empty, while Connected is still set to true.
        /// </summary>
        internal static CompletePodData GetPodData_FailedDetectComPort(string fwvers)
        {
            return new CompletePodData()
            {
                ComPort = string.Empty,
                Connected = true,
                DisplayName = "Clyde",
                FirmwareVersion = fwvers,
                ErrorState = OmniErrors.FailedDetectComPort
            };
        }

        /// <summary>
        /// Marks a port that opened but whose radio did not respond, with the same field layout as
        /// the other error records.
        /// </summary>
        internal static CompletePodData GetPodData_FailedCommunication(string comport, string fwvers)
        {
            return new CompletePodData()
            {
                ComPort = comport,
                Connected = true,
                DisplayName = "Clyde",
                FirmwareVersion = fwvers,
                ErrorState = OmniErrors.FailedRadioCommunication
            };
        }

        /// <summary>
        /// Picks the highest settings version whose values equal this pod's radio fields. A null
        /// list gives the factory default.
        /// </summary>
        internal void SetRadioSettingsVersionNumber(List<BasicRadioSettings> RadioSettingsList)
        {
            if (RadioSettingsList == null)
            {
                this.RadioSettingsVersion = FactoryDefaults.RadioSetting;
                return;
            }
            List<BasicRadioSettings> ExperimentalList = new List<BasicRadioSettings>();
            List<BasicRadioSettings> StandardRadioSettingsList = new List<BasicRadioSettings>();

            // Entries split on Type: Experimental goes to one list and every other type goes to
            // the standard list. All are deep copies, so removals below leave the caller's list
            // untouched.
            foreach (var settings in RadioSettingsList)
            {
                if (settings.Type == UpdateType.Experimental)
                    ExperimentalList.Add(settings.DeepCopy());
                else
                    StandardRadioSettingsList.Add(settings.DeepCopy());
            }
            List<BasicRadioSettings> WorkList = new List<BasicRadioSettings>();
            foreach (var LS in StandardRadioSettingsList)
            {
                WorkList.Add(LS.DeepCopy());
            }
            //reset obj
            StandardRadioSettingsList = null;

            //work down the stack from the highest version, standard settings first,
            //then experimental ones; fall back to the factory setting if none match
            while (true)
            {
                // Search order: standard entries from highest version down, then experimental
                // entries, then the factory default. For example, with standard 3 and 2 and
                // experimental 4, the check runs 3, then 2, then 4.
                if (WorkList.Count == 0)
                {
                    // ExperimentalList is set to null once its entries are moved, so a null here
                    // means both groups are used up.
                    if (ExperimentalList == null)
                    {
                        this.RadioSettingsVersion = FactoryDefaults.RadioSetting;
                        break;
                    }
                    if (ExperimentalList.Count !=0 )
                    {
                        foreach (var LS in ExperimentalList)
                        {
                            WorkList.Add(LS.DeepCopy());
                        }
                        //reset obj
                        ExperimentalList = null;
                    }
                    else
                    {
                        this.RadioSettingsVersion = FactoryDefaults.RadioSetting;
                        break;
                    }
                
                }

                // If the top candidate does not match, it is removed and the loop repeats. Each
                // pass shrinks WorkList, so the loop ends once both groups run out.
                var mostRecentSetting = BasicRadioSettings.GetHighestVersion(WorkList);
                if (MatchesSettings(mostRecentSetting))
                {
                    this.RadioSettingsVersion = mostRecentSetting.Version;
                    break;
                }
                WorkList.Remove(mostRecentSetting);

            }
            return;
        }

        /// <summary>
        /// Compares six radio fields by ordinal string equality. OutputPower and the other fields
        /// play no part in a match.
        /// </summary>
        private bool MatchesSettings(BasicRadioSettings settings)
        {
            if (TimeSlotPeriod != settings.Pod_TimeSlotPeriod)
                return false;
            if (TimeSlotPerChannel != settings.Pod_TimeSlotPerChannel)
                return false;
            if (MaxReTransmit != settings.Pod_MaxReTransmit)
                return false;
            if (DeviceChannelSelectionPolicy != settings.Pod_DeviceChannelSelectionPolicy)
                return false;
            if (DataRate != settings.Pod_DataRate)
                return false;
            if (SyncLife != settings.Pod_SyncLife)
                return false;
            return true;
        }

        /// <summary>
        /// Builds one "key: value" line joined with "; ", starting "SN: …; MAC: …". The wired form
        /// includes ComPort and has no Pipe.
        /// </summary>
        internal string GetSettingsString_Wired()
        {
            string settings = string.Empty;
            settings += ("SN: " + this.SerialNumber);
            settings += ("; MAC: " + this.MACAddress);
            settings += ("; HWV: " + this.HardwareVersion);
            settings += ("; ComPort: " + ComPort);
            settings += ("; FWV: " + this.FirmwareVersion);
            settings += ("; RFWV: " + this.RadioSettingsVersion);
            settings += ("; OSel: " + this.OmniSelection);
            settings += ("; BA: " + BaseAddress0 + "," + BaseAddress1);
            settings += ("; Power: " + this.OutputPower);
            settings += ("; TSP: " + this.TimeSlotPeriod);
            settings += ("; TSPC: " + this.TimeSlotPerChannel);
            settings += ("; MRT: " + this.MaxReTransmit);
            settings += ("; DCSP: " + this.DeviceChannelSelectionPolicy);
            settings += ("; DR: " + this.DataRate);
            settings += ("; SL: " + this.SyncLife);
            return settings;
        }

        /// <summary>
        /// Wireless counterpart: Pipe takes the place of ComPort, and RFWV comes before FWV instead
        /// of after it.
        /// </summary>
        internal string GetSettingsString_Wireless()
        {
            string settings = string.Empty;
            settings += ("SN: " + this.SerialNumber);
            settings += ("; MAC: " + this.MACAddress);
            settings += ("; HWV: " + this.HardwareVersion);
            settings += ("; RFWV: " + this.RadioSettingsVersion);
            settings += ("; Pipe: " + Pipe);
            settings += ("; FWV: " + this.FirmwareVersion);
            settings += ("; OSel: " + this.OmniSelection);
            settings += ("; BA: " + BaseAddress0 + "," + BaseAddress1);
            settings += ("; Power: " + this.OutputPower);
            settings += ("; TSP: " + this.TimeSlotPeriod);
            settings += ("; TSPC: " + this.TimeSlotPerChannel);
            settings += ("; MRT: " + this.MaxReTransmit);
            settings += ("; DCSP: " + this.DeviceChannelSelectionPolicy);
            settings += ("; DR: " + this.DataRate);
            settings += ("; SL: " + this.SyncLife);
            return settings;
        }

    }
}
