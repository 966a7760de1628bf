/*
 * Models Omni and Pod devices in two layers. OmniData and PodData hold the fields stored in the
 * config file, mostly strings that start as "Unknown". CompleteOmniData extends OmniData with the
 * radio timing values and the connection, Bluetooth, security and update state that exist only
 * while the program runs. ConfigurationData wraps loaded entries in the Complete types and strips
 * them back to the stored types before saving, using the constructors here that take the base
 * type. The SetInfo overloads copy fields out of device reply objects, and
 * SetRadioSettingsVersionNumber matches the current radio values against a list of known settings.
 */
using System;
using OmniCommon;
using OmniCommon.Messages;

namespace OmniEngine
{
    //
    // Stored Data
    //
    public class OmniData
    {
        public string OutputPower = "Unknown";
        public string DisplayName = "Unknown";
        public string MACAddress = "Unknown";
        public string SerialNumber = "Unknown";
        public string AggSerialNumber = "Unknown";
        public string BaseAddress0 = "Unknown";
        public string BaseAddress1 = "Unknown";
        public string HardwareVersion = "Unknown";
        public string FirmwareVersion = "Unknown";
        public string BuildDate = "Unknown";
        public string RadioFirmware = "Unknown";
        public string RadioSiliconFirmware = "Unknown";
        public string RadioSiliconHardware = "Unknown";
        public string OmniSelection = FactoryDefaults.OmniSelection;
        public OmniModeList GamePadMode = FactoryDefaults.OmniMode;

        public bool ForwardOnly = false;

        public OmniData() { }
        /// <summary>
        /// string.Copy throws on a null argument, so every string field of old_data must be
        /// non-null. A GamePadMode that is not a defined OmniModeList value, as can come from a
        /// file, falls back to the factory default.
        /// </summary>
        public OmniData(OmniData old_data)
        {
            OutputPower = string.Copy(old_data.OutputPower);
            DisplayName = string.Copy(old_data.DisplayName);
            MACAddress = string.Copy(old_data.MACAddress);
            SerialNumber = string.Copy(old_data.SerialNumber);
            AggSerialNumber = string.Copy(old_data.AggSerialNumber);
            BaseAddress0 = string.Copy(old_data.BaseAddress0);
            BaseAddress1 = string.Copy(old_data.BaseAddress1);
            HardwareVersion = string.Copy(old_data.HardwareVersion);
            FirmwareVersion = string.Copy(old_data.FirmwareVersion);
            BuildDate = string.Copy(old_data.BuildDate);
            RadioFirmware = string.Copy(old_data.RadioFirmware);
            RadioSiliconFirmware = string.Copy(old_data.RadioSiliconFirmware);
            RadioSiliconHardware = string.Copy(old_data.RadioSiliconHardware);
            OmniSelection = string.Copy(old_data.OmniSelection);
            if (Enum.IsDefined(typeof(OmniModeList), old_data.GamePadMode))
                GamePadMode = old_data.GamePadMode;
            else
                GamePadMode = FactoryDefaults.OmniMode;

            ForwardOnly = old_data.ForwardOnly;
        }

        /// <summary>
        /// An empty or null serial number shows as "Unknown".
        /// </summary>
        public override string ToString() { return string.IsNullOrEmpty(SerialNumber) ? "Unknown" : SerialNumber; }
        public OmniData DeepCopy() { return new OmniData(this); }

        public void SetInfo(OmniVersionInfo info)
        {
            BuildDate = info.BuildDate;
            HardwareVersion = info.HardwareVersion;
            FirmwareVersion = info.FirmwareVersion;
        }
        public void SetInfo(RaftUnivProtocolAddress info)
        {
            BaseAddress0 = info.BaseAddress0;
            BaseAddress1 = info.BaseAddress1;
        }
        /// <summary>
        /// The selection, or chSet when it is not -1, is kept if one less than it, wrapped by 13,
        /// equals info.OmniDefinition; otherwise it becomes OmniDefinition plus one. E.g. stored
        /// "15" with definition 1 gives (15-1)%13 = 1, a match, so it stays "15". Stored "3" with
        /// definition 1 gives 2, no match, so it becomes "2". A non-numeric selection such as
        /// "Unknown" always becomes definition plus one.
        /// </summary>
        public void SetInfo(RaftUnivProtocolInfo info, int chSet = -1)
        {
            int o = 0;
            if (int.TryParse(OmniSelection, out o))
            {
                int testInt = o;
                if (chSet != -1) { testInt = chSet; }

                OmniSelection = (((testInt - 1) % 13) == info.OmniDefinition ? testInt : (info.OmniDefinition + 1)).ToString();
            }
            else { OmniSelection = (info.OmniDefinition + 1).ToString(); }
        }
        /// <summary>
        /// Fills the radio-board fields but not HardwareVersion or FirmwareVersion, which the
        /// OmniVersionInfo overload sets.
        /// </summary>
        public void SetInfo(BoardInfo info)
        {
            RadioFirmware = info.FirmwareVersion;
            RadioSiliconFirmware = info.RadioSiliconFirmwareVersion;
            RadioSiliconHardware = info.RadioSiliconHardwareVersion;
            MACAddress = info.MACAddress;
        }
    }

    /// <summary>
    /// In-memory form of an Omni. Its extra fields are not written by ConfigurationData.Save,
    /// because Save converts each entry back to OmniData first.
    /// </summary>
    public class CompleteOmniData : OmniData
    {
        public string TimeSlotPeriod = "Unknown";
        public string TimeSlotPerChannel = "Unknown";
        public string MaxReTransmit = "Unknown";
        public string DeviceChannelSelectionPolicy = "Unknown";
        public string DataRate = "Unknown";
        public string SyncLife = "Unknown";
        public string RadioSettingsVersion = "Unknown";

        public BluetoothState BTState = BluetoothState.BluetoothDisconnected;

        // Current State
        public string ComPort = string.Empty;

        public bool SerialPortOpen = false;
        public bool USBConnected = false; // So they know it connected/disconnected
        public OmniErrors ErrorState = OmniErrors.OK;

        // Security
        public SecureAuthenticationProtocolStatus SAPStatus = SecureAuthenticationProtocolStatus.Unsecure; // Does not save

        // Firmware
        public DeviceUpdateStatus UpdateStatus = DeviceUpdateStatus.NoUpdateAvailable;

        public CompleteOmniData() { }
        /// <summary>
        /// Copies the base fields through the OmniData constructor, then the session fields; the
        /// same non-null rule applies to its strings.
        /// </summary>
        public CompleteOmniData(CompleteOmniData old_data) : base(old_data)
        {
            TimeSlotPeriod = string.Copy(old_data.TimeSlotPeriod);
            TimeSlotPerChannel = string.Copy(old_data.TimeSlotPerChannel);
            MaxReTransmit = string.Copy(old_data.MaxReTransmit);
            DeviceChannelSelectionPolicy = string.Copy(old_data.DeviceChannelSelectionPolicy);
            DataRate = string.Copy(old_data.DataRate);
            SyncLife = string.Copy(old_data.SyncLife);
            RadioSettingsVersion = string.Copy(old_data.RadioSettingsVersion);
            BTState = old_data.BTState;

            ComPort = string.Copy(old_data.ComPort);
            SerialPortOpen = old_data.SerialPortOpen;
            USBConnected = old_data.USBConnected;
            ErrorState = old_data.ErrorState;

            SAPStatus = old_data.SAPStatus;

            UpdateStatus = old_data.UpdateStatus;
        }
        /// <summary>
        /// Hides rather than overrides OmniData.DeepCopy, so a call through an OmniData-typed
        /// reference makes a plain OmniData.
        /// </summary>
        public new CompleteOmniData DeepCopy() { return new CompleteOmniData(this); }
        /// <summary>
        /// Wraps stored data, such as entries loaded from the file, and every session and
        /// radio-timing field starts at its default. A CompleteOmniData argument binds to the more
        /// specific constructor above instead.
        /// </summary>
        public CompleteOmniData(OmniData old_data) : base(old_data) { }

        /// <summary>
        /// This will set the proper info given during the session between connecting and disconnecting. This data is not stored and is taken from Omni Connect. This function does NO TOUCH RADIO AND LOCAL BASE ADDRESS/CHANNEL SETTINGS.
        /// </summary>
        public void SetInfoInInitialize(CompleteOmniData old_data)
        {
            USBConnected = old_data.USBConnected;
            ComPort = string.Copy(old_data.ComPort);
            SerialPortOpen = old_data.SerialPortOpen;
            // ErrorState is reset to OK rather than copied, so an earlier error does not carry
            // over.
            ErrorState = OmniErrors.OK;

            BuildDate = string.Copy(old_data.BuildDate);
            HardwareVersion = string.Copy(old_data.HardwareVersion);
            FirmwareVersion = string.Copy(old_data.FirmwareVersion);

            SerialNumber = string.Copy(old_data.SerialNumber);
            AggSerialNumber = string.Copy(old_data.AggSerialNumber);

            ForwardOnly = old_data.ForwardOnly;

            SAPStatus = old_data.SAPStatus;
        }
        /// <summary>
        /// Hides the base SetInfo, so a call through an OmniData reference updates only
        /// OmniSelection. This version also records each radio timing value and OutputPower as the
        /// ToString form of the info fields, the same form MatchesSettings compares against.
        /// </summary>
        public new void SetInfo(RaftUnivProtocolInfo info, int chSet = -1)
        {
            int o = 0;
            if (int.TryParse(OmniSelection, out o))
            {
                int testInt = o;
                if (chSet != -1) { testInt = chSet; }

                OmniSelection = ( ((testInt - 1) % 13) == info.OmniDefinition ? testInt : (info.OmniDefinition + 1) ).ToString();
            }
            else { OmniSelection = (info.OmniDefinition + 1).ToString(); }

            TimeSlotPeriod = info.TimeslotPeriod.ToString();
            TimeSlotPerChannel = info.TimeslotsPerChannel.ToString();
            MaxReTransmit = info.MaxRetransmit.ToString();
            DeviceChannelSelectionPolicy = info.DeviceChannelSelectionPolicy.ToString();
            OutputPower = info.OutputPower.ToString();
            DataRate = info.DataRate.ToString();
            SyncLife = info.SyncLife.ToString();
        }

        /// <summary>
        /// OmniSelection "Unknown" is not numeric, so a later SetInfo with RaftUnivProtocolInfo
        /// adopts the reported definition plus one.
        /// </summary>
        public static CompleteOmniData GetDisconnectedData(OmniErrors errorCode = OmniErrors.OK)
        {
            return new CompleteOmniData()
            {
                SerialPortOpen = false,
                USBConnected = false,
                DisplayName = "Unknown",
                OmniSelection = "Unknown",
                ErrorState = errorCode
            };
        }

        /// <summary>
        /// Finds the highest-version known settings entry that equals this Omni's radio values and
        /// records its Version. Regular entries are searched first, from the highest version down,
        /// and each non-matching one is dropped. When they run out, the experimental entries are
        /// searched the same way, once. The factory default is used when nothing matches or the
        /// list is null. E.g. with regular 1 and 2, experimental 3, and the Omni matching only 3: 2
        /// and 1 are tried and dropped, then 3 matches. The list passed in is not modified, because
        /// all work is on deep copies.
        /// </summary>
        internal void SetRadioSettingsVersionNumber(System.Collections.Generic.List<BasicRadioSettings> RadioSettingsList)
        {
            if (RadioSettingsList == null) RadioSettingsVersion = FactoryDefaults.RadioSetting;
            else
            {
                var ExperimentalSetting = new System.Collections.Generic.List<BasicRadioSettings>();
                var regularSetting = new System.Collections.Generic.List<BasicRadioSettings>();

                foreach (var setting in RadioSettingsList)
                {
                    if (setting.Type == UpdateType.Experimental)
                        ExperimentalSetting.Add(setting.DeepCopy());
                    else
                        regularSetting.Add(setting.DeepCopy());
                }


                var regularDuplicate = new System.Collections.Generic.List<BasicRadioSettings>();
                foreach (var setting in regularSetting)
                {
                    regularDuplicate.Add(setting.DeepCopy());
                }
                regularSetting = null;

                while (true)
                {
                    if (regularDuplicate.Count == 0)
                    {
                        if (ExperimentalSetting == null) { RadioSettingsVersion = FactoryDefaults.RadioSetting; break; }
                        if (ExperimentalSetting.Count != 0)
                        {
                            foreach (var setting in ExperimentalSetting)
                            {
                                regularDuplicate.Add(setting.DeepCopy());
                            }
                            // Null marks that the experimental entries have already been moved in,
                            // so the next time the list empties the loop ends with the default
                            // instead of reloading them.
                            ExperimentalSetting = null;
                        }
                        else { RadioSettingsVersion = FactoryDefaults.RadioSetting; break; }
                    }

                    BasicRadioSettings settings = BasicRadioSettings.GetHighestVersion(regularDuplicate);
                    if (MatchesSettings(settings))
                    {
                        RadioSettingsVersion = settings.Version;
                        break;
                    }

                    // Drops the entry just checked, so the next pass takes the next highest
                    // version.
                    regularDuplicate.Remove(settings);
                }
            }
        }
        /// <summary>
        /// Exact, case-sensitive string comparison of six radio fields; OutputPower is not
        /// compared.
        /// </summary>
        private bool MatchesSettings(BasicRadioSettings settings)
        {
            if (TimeSlotPeriod != settings.Omni_TimeSlotPeriod) return false;
            else if (TimeSlotPerChannel != settings.Omni_TimeSlotPerChannel) return false;
            else if (MaxReTransmit != settings.Omni_MaxReTransmit) return false;
            else if (DeviceChannelSelectionPolicy != settings.Omni_DeviceChannelSelectionPolicy) return false;
            else if (DataRate != settings.Omni_DataRate) return false;
            else if (SyncLife != settings.Omni_SyncLife) return false;
            else return true;
        }

        /// <summary>
        /// Builds a one-line, semicolon-separated summary with short labels. GamePadMode appears as
        /// its enum name and ForwardOnly as On or Off.
        /// </summary>
        internal string GetSettingsString()
        {
            string str = string.Empty;
            str += "SN: " + SerialNumber;
            str += "; AggSN: " + AggSerialNumber;
            str += "; MAC: " + MACAddress;
            str += "; HWV: " + HardwareVersion;
            str += "; ComPort: " + ComPort;
            str += "; FWV: " + FirmwareVersion;
            str += "; RFWV: " + RadioFirmware;
            str += "; GM: " + GamePadMode;
            str += "; OSel: " + OmniSelection;
            str += "; BA: " + BaseAddress0 + "," + BaseAddress1;
            str += "; Power: " + OutputPower;
            str += "; TSP: " + TimeSlotPeriod;
            str += "; TSPC: " + TimeSlotPerChannel;
            str += "; MRT: " + MaxReTransmit;
            str += "; DCSP: " + DeviceChannelSelectionPolicy;
            str += "; DR: " + DataRate;
            str += "; SL: " + SyncLife;
            str += "; FW: " + (ForwardOnly ? "On" : "Off");
            str += "; SAP: " + SAPStatus.ToString();
            return str;
        }
    }

    /// <summary>
    /// Stored form of a Pod. Unlike OmniData it has no game-pad mode, aggregate serial, radio
    /// firmware, build date or forward-only flag.
    /// </summary>
    public class PodData
    {
        public string DisplayName = "My Pod";
        public string MACAddress = "Unknown";
        public string SerialNumber = "Unknown";
        public string BaseAddress0 = "Unknown";
        public string BaseAddress1 = "Unknown";
        public string HardwareVersion = "Unknown";
        public string FirmwareVersion = "Unknown";
        public string RadioSiliconFirmware = "Unknown";
        public string RadioSiliconHardware = "Unknown";
        public string OmniSelection = FactoryDefaults.OmniSelection;

        public PodData() { }
        /// <summary>
        /// Has the same non-null requirement for string fields as OmniData's copy constructor.
        /// </summary>
        public PodData(PodData old_data)
        {
            DisplayName = string.Copy(old_data.DisplayName);
            MACAddress = string.Copy(old_data.MACAddress);
            SerialNumber = string.Copy(old_data.SerialNumber);
            BaseAddress0 = string.Copy(old_data.BaseAddress0);
            BaseAddress1 = string.Copy(old_data.BaseAddress1);
            HardwareVersion = string.Copy(old_data.HardwareVersion);
            FirmwareVersion = string.Copy(old_data.FirmwareVersion);
            RadioSiliconFirmware = string.Copy(old_data.RadioSiliconFirmware);
            RadioSiliconHardware = string.Copy(old_data.RadioSiliconHardware);
            OmniSelection = string.Copy(old_data.OmniSelection);
        }

        public override string ToString() { return string.IsNullOrEmpty(SerialNumber) ? "Unknown" : SerialNumber; }
        public PodData DeepCopy() { return new PodData(this); }

        public void SetInfo(RaftUnivProtocolAddress info)
        {
            BaseAddress0 = info.BaseAddress0;
            BaseAddress1 = info.BaseAddress1;
        }
        /// <summary>
        /// Same channel rule as OmniData.SetInfo: keeps the stored selection, or chSet, when one
        /// less than it wrapped by 13 equals info.OmniDefinition, and otherwise uses the definition
        /// plus one.
        /// </summary>
        public void SetInfo(RaftUnivProtocolInfo info, int chSet = -1)
        {
            int o = 0;
            if (int.TryParse(OmniSelection, out o))
            {
                int testInt = o;
                if (chSet != -1) { testInt = chSet; }

                OmniSelection = (((testInt - 1) % 13) == info.OmniDefinition ? testInt : (info.OmniDefinition + 1)).ToString();
            }
            else { OmniSelection = (info.OmniDefinition + 1).ToString(); }
        }
        /// <summary>
        /// Unlike OmniData's BoardInfo overload, this also takes the hardware and firmware versions
        /// from the board info.
        /// </summary>
        public void SetInfo(BoardInfo info)
        {
            HardwareVersion = info.HardwareVersion;
            FirmwareVersion = info.FirmwareVersion;
            RadioSiliconFirmware = info.RadioSiliconFirmwareVersion;
            RadioSiliconHardware = info.RadioSiliconHardwareVersion;
            MACAddress = info.MACAddress;
        }
    }
}
