/*
 * Plain data holders for firmware work on an Omni, its radio and up to two pods.
 * CurrentVersionData records what is connected and installed, and SelectionInfo holds per-part
 * selection flags. FirmwareEndpoint_Device pairs installed and available versions with a status,
 * and FirmwareEndpoint_Details groups eight such entries. FirmwareEndpoint_UpdateRequest holds
 * per-part update flags. The first two classes copy themselves field by field through a copy
 * constructor that DeepCopy wraps.
 */
using System;
using System.Windows.Forms;
using OmniCommon;
using OmniEngine;
using System.Resources;
using OmniConfig;

namespace OmniEngine
{
    // This class contains info about whats currently installed.
    class CurrentVersionData
    {
        #region INTERNAL VARIABLES
        /// <summary>
        /// Strings start as String.Empty rather than null. This matters because String.Copy in the
        /// copy constructor throws on null.
        /// </summary>
        internal string OmniConnectVersion = String.Empty;
        internal bool OmniConnected = false;
        internal string OmniHWVersion = String.Empty;
        internal string OmniTivaVersion = String.Empty;
        internal string OmniRadioVersion = String.Empty;
        internal string OmniRadioSettingsVersion = String.Empty;

        internal bool Pod1Connected = false;
        internal string Pod1HWVersion = String.Empty;
        internal string Pod1ComPort = String.Empty;
        internal string Pod1MAC = String.Empty;
        internal string Pod1RadioVersion = String.Empty;
        internal string Pod1RadioSettingsVersion = String.Empty;

        internal bool Pod2Connected = false;
        internal string Pod2HWVersion = String.Empty;
        internal string Pod2ComPort = String.Empty;
        internal string Pod2MAC = String.Empty;
        internal string Pod2RadioVersion = String.Empty;
        internal string Pod2RadioSettingsVersion = String.Empty;
        #endregion

        #region CONSTRUCTORS
        internal CurrentVersionData() { }
        /// <summary>
        /// String.Copy creates new string instances, and the bools copy by value. The argument must
        /// be non-null.
        /// </summary>
        internal CurrentVersionData(CurrentVersionData old_data)
        {
            OmniConnectVersion = String.Copy(old_data.OmniConnectVersion);
            OmniConnected = old_data.OmniConnected;
            OmniHWVersion = String.Copy(old_data.OmniHWVersion);
            OmniTivaVersion = String.Copy(old_data.OmniTivaVersion);
            OmniRadioVersion = String.Copy(old_data.OmniRadioVersion);
            OmniRadioSettingsVersion = String.Copy(old_data.OmniRadioSettingsVersion);

            Pod1Connected = old_data.Pod1Connected;
            Pod1HWVersion = String.Copy(old_data.Pod1HWVersion);
            Pod1ComPort = String.Copy(old_data.Pod1ComPort);
            Pod1MAC = String.Copy(old_data.Pod1MAC);
            Pod1RadioVersion = String.Copy(old_data.Pod1RadioVersion);
            Pod1RadioSettingsVersion = String.Copy(old_data.Pod1RadioSettingsVersion);

            Pod2Connected = old_data.Pod2Connected;
            Pod2HWVersion = String.Copy(old_data.Pod2HWVersion);
            Pod2ComPort = String.Copy(old_data.Pod2ComPort);
            Pod2MAC = String.Copy(old_data.Pod2MAC);
            Pod2RadioVersion = String.Copy(old_data.Pod2RadioVersion);
            Pod2RadioSettingsVersion = String.Copy(old_data.Pod2RadioSettingsVersion);
        }
        #endregion

        #region ENCAPSULATED FUNCTIONS
        /// <summary>
        /// Same as calling the copy constructor with this instance.
        /// </summary>
        internal CurrentVersionData DeepCopy()
        {
            return new CurrentVersionData(this);
        }
        #endregion
    }

    /// <summary>
    /// The Omni side has four selection flags. Each pod has only a device flag and a radio-settings
    /// flag.
    /// </summary>
    class SelectionInfo
    {
        #region INTERNAL VARIABLES
        internal bool OmniConnectSelected = false;
        internal bool OmniSelected = false;
        internal bool OmniRadioSelected = false;
        internal bool OmniRadioSettingsSelected = false;

        internal bool Pod1Selected = false;
        internal bool Pod1RadioSettingsSelected = false;

        internal bool Pod2Selected = false;
        internal bool Pod2RadioSettingsSelected = false;
        #endregion

        #region CONSTRUCTORS
        internal SelectionInfo() { }
        /// <summary>
        /// Every field is a bool, so the copy shares nothing with the source.
        /// </summary>
        internal SelectionInfo(SelectionInfo old_data)
        {
            OmniConnectSelected = old_data.OmniConnectSelected;
            OmniSelected = old_data.OmniSelected;
            OmniRadioSelected = old_data.OmniRadioSelected;
            OmniRadioSettingsSelected = old_data.OmniRadioSettingsSelected;

            Pod1Selected = old_data.Pod1Selected;
            Pod1RadioSettingsSelected = old_data.Pod1RadioSettingsSelected;

            Pod2Selected = old_data.Pod2Selected;
            Pod2RadioSettingsSelected = old_data.Pod2RadioSettingsSelected;
        }
        #endregion

        #region ENCAPSULATED FUNCTIONS
        internal SelectionInfo DeepCopy()
        {
            return new SelectionInfo(this);
        }
        #endregion
    }

    class FirmwareEndpoint_Device
    {
        #region INTERNAL VARIABLES
        /// <summary>
        /// Written only through Status_Raw and read as text through Status. It holds the enum's
        /// zero value until a recognised string arrives.
        /// </summary>
        internal FirmwareEndpoint_DeviceStatus Status_internal;
        #endregion

        #region PUBLIC INTERFACE
        public String InstalledVersion;
        public String AvailableVersion;

        /// <summary>
        /// A write-only setter that uses exact, case-sensitive matches. Any other text, such as
        /// "up-to-date", leaves the previous status unchanged.
        /// </summary>
        internal String Status_Raw
        {
            set
            {
                switch(value)
                {
                    case "Out-of-date":
                        Status_internal = FirmwareEndpoint_DeviceStatus.OutOfDate;
                        break;

                    case "Up-to-date":
                        Status_internal = FirmwareEndpoint_DeviceStatus.UpToDate;
                        break;

                    case "--":
                        Status_internal = FirmwareEndpoint_DeviceStatus.Unknown;
                        break;
                    
                    case "Disconnected":
                        Status_internal = FirmwareEndpoint_DeviceStatus.Disconnected;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the enum member name rather than the raw text, for example "OutOfDate" after
        /// "Out-of-date" was written.
        /// </summary>
        public String Status
        {
            get
            {
                return Status_internal.ToString();
            }
        }
        #endregion
    }

    /// <summary>
    /// Has one entry per updatable part, the same eight parts as FirmwareEndpoint_UpdateRequest.
    /// Each entry is null until assigned.
    /// </summary>
    class FirmwareEndpoint_Details
    {
        public FirmwareEndpoint_Device OmniConnect;
        public FirmwareEndpoint_Device Omni;
        public FirmwareEndpoint_Device OmniRadio;
        public FirmwareEndpoint_Device OmniRadioSettings;
        public FirmwareEndpoint_Device Pod1;
        public FirmwareEndpoint_Device Pod1RadioSettings;
        public FirmwareEndpoint_Device Pod2;
        public FirmwareEndpoint_Device Pod2RadioSettings;

        public bool IsOmniConnectUpdateFirst = false;
    }

    class FirmwareEndpoint_UpdateRequest
    {
        public bool OmniConnect = false;
        public bool Omni = false;
        public bool OmniRadio = false;
        public bool OmniRadioSettings = false;
        public bool Pod1 = false;
        public bool Pod1RadioSettings = false;
        public bool Pod2 = false;
        public bool Pod2RadioSettings = false;

        /// <summary>
        /// True as soon as any one of the eight flags is set. False only when all eight are clear.
        /// </summary>
        internal bool AreThereAnyUpdates()
        {
            if (OmniConnect	            == true) return true;
            if (Omni		            == true) return true;
            if (OmniRadio               == true) return true;
            if (OmniRadioSettings	    == true) return true;
            if (Pod1		            == true) return true;
            if (Pod1RadioSettings	    == true) return true;
            if (Pod2		            == true) return true;
            if (Pod2RadioSettings	    == true) return true;

            return false;
        }

        /// <summary>
        /// Booleans print as "True" or "False". A request for only the Omni gives "OC: False; O:
        /// True; OR: False; ..." and so on through P2RS.
        /// </summary>
        public override string ToString()
        {
            return String.Format(
                "OC: {0}; O: {1}; OR: {2}; ORS: {3}; P1: {4}; P1RS: {5}; P2: {6}; P2RS: {7}",
                OmniConnect.ToString(),
                Omni.ToString(),
                OmniRadio.ToString(),
                OmniRadioSettings.ToString(),
                Pod1.ToString(),
                Pod1RadioSettings.ToString(),
                Pod2.ToString(),
                Pod2RadioSettings.ToString());
        }
    }
}
