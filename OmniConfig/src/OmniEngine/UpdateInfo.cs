/*
 * Tracks the firmware and software versions installed on a connected Omni device and up to two
 * Pods, compares them with a server catalogue of available versions, and records which rows of the
 * firmware chart are selected for update. SetOmniVersions and SetPodVersions fill the
 * installed-version state from device reports. SetAvailableData supplies the catalogue, and the
 * SetSelection methods record choices. The chart, status, JSON and validity queries then read all
 * three together. Most queries dereference the catalogue and the installed state, so callers
 * supply them before asking for file names, hashes, radio parameters or program checks. A Pod
 * stored with an empty COM port has its radio-settings row shown as Disconnected, and
 * IsNewSystemValid checks it with IsPodValid_Wireless, which takes no radio-settings version.
 */
using OmniCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace OmniEngine
{
    /// <summary>
    /// Holds the installed-version state, the server catalogue and the per-row selection for one
    /// update session; independent copies come from DeepCopy.
    /// </summary>
    class UpdateInfo
    {
        #region Constants
        /// <summary>
        /// Status texts returned by GetStatusText; "Out-of-date" is the only text that lets
        /// SetSelection_AllTrue select a row and CanProgram_WebInterface accept one.
        /// </summary>
        internal const string StatusText_OutOfDate = "Out-of-date";
        internal const string StatusText_UpToDate = "Up-to-date";
        /// <summary>
        /// Shown when the device side is known but no catalogue has been supplied.
        /// </summary>
        internal const string StatusText_Unknown = "--";
        /// <summary>
        /// Returned when installed state is missing or the row's device is not connected; the
        /// device check runs first, so this text takes priority over "--".
        /// </summary>
        internal const string StatusText_Disconnected = "Disconnected";
        /// <summary>
        /// Placeholder that GetChartText returns for any empty installed or available value and
        /// whenever an Available cell fails its preconditions.
        /// </summary>
        internal const string UnknownText = "----";
        #endregion

        #region Member Variables
        /// <summary>
        /// Install-progress state set from outside; a copy made by the copy constructor starts at
        /// false and None instead of copying these two fields.
        /// </summary>
        internal bool InstallingOrDownloading = false;
        internal InstallingStatuses InstallingStatus = InstallingStatuses.None;
        /// <summary>
        /// Catalogue from the server; null until SetAvailableData is called, and while null, status
        /// texts read "--" and Available cells read "----".
        /// </summary>
        UpdatesDataFile ServerData = null;
        /// <summary>
        /// Installed versions, connection flags, COM ports and MACs; created by the first
        /// constructor, and the Set...Versions methods write into it without a null check.
        /// </summary>
        CurrentVersionData CurrentData = null;
        /// <summary>
        /// Per-row update choices; the program and validity checks read them to decide which
        /// version each component will end at.
        /// </summary>
        SelectionInfo SelectionData = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Starts with only the OmniConnect version known and no catalogue, so status texts stay at
        /// "--" or Disconnected until devices and server data are supplied.
        /// </summary>
        internal UpdateInfo(string OmniConnectVersion_in)
        {
            CurrentData = new CurrentVersionData()
            {
                OmniConnectVersion = OmniConnectVersion_in
            };

            SelectionData = new SelectionInfo();
        }
        /// <summary>
        /// Each non-null part is replaced by the result of its own DeepCopy, and a null part stays
        /// null.
        /// </summary>
        internal UpdateInfo(UpdateInfo old_data)
        {
            ServerData = old_data.ServerData == null ? null : old_data.ServerData.DeepCopy();
            CurrentData = old_data.CurrentData == null ? null : old_data.CurrentData.DeepCopy();
            SelectionData = old_data.SelectionData == null ? null : old_data.SelectionData.DeepCopy();
        }
        /// <summary>
        /// Returns a new instance built by the copy constructor, so reassigning selection or
        /// installed data on the copy does not change this instance's parts.
        /// </summary>
        internal UpdateInfo DeepCopy()
        {
            return new UpdateInfo(this);
        }
        #endregion

        #region Status Functions
        /// <summary>
        /// Records the Omni's reported versions or clears them; CurrentData must not be null.
        /// </summary>
        internal void SetOmniVersions(CompleteOmniData omniData)
        {
            // The Omni counts as connected only over USB and only with one of four error states. A
            // failed firmware check or an incompatibility still records the versions, so those
            // states can be compared against the catalogue. Any other state, a null report or no
            // USB link clears everything.
            if (omniData != null && omniData.USBConnected && (omniData.ErrorState == OmniErrors.OK || omniData.ErrorState == OmniErrors.FailedRadioFirmwareCheck || omniData.ErrorState == OmniErrors.FailedTivaFirmwareCheck || omniData.ErrorState == OmniErrors.Incompatible))
            {
                CurrentData.OmniConnected = true;
                CurrentData.OmniHWVersion = omniData.HardwareVersion;
                CurrentData.OmniTivaVersion = omniData.FirmwareVersion;
                CurrentData.OmniRadioVersion = omniData.RadioFirmware;
                CurrentData.OmniRadioSettingsVersion = omniData.RadioSettingsVersion;
            }
            else
            {
                // Empty strings make GetChartText show "----" in the installed cells, and the
                // cleared flag makes CanUpdate and GetStatusText treat the Omni rows as
                // disconnected.
                CurrentData.OmniConnected = false;
                CurrentData.OmniHWVersion = string.Empty;
                CurrentData.OmniTivaVersion = string.Empty;
                CurrentData.OmniRadioVersion = string.Empty;
                CurrentData.OmniRadioSettingsVersion = string.Empty;
            }
        }
        /// <summary>
        /// Assigns up to two reported Pods to the Pod1 and Pod2 slots. The first match is by pipe
        /// number, the next by the MAC stored for a slot that is already connected. Any slot still
        /// disconnected is then filled from the remaining reports in list order. Matched entries
        /// are removed from the passed list as they are assigned, so the caller's list is changed.
        /// </summary>
        internal void SetPodVersions(List<CompletePodData> podData)
        {
            // Null or empty input disconnects both slots and clears their stored MACs, so the next
            // call cannot match either slot by MAC.
            if (podData == null || podData.Count == 0)
            {
                SetPod1Versions(null);
                SetPod2Versions(null);
            }
            else
            {
                bool Pod1Set = false;
                bool Pod2Set = false;

                // Pipe number is the definitive truth as to what COM Port
                // a Pod is associated with, so it has to be set first.

                List<CompletePodData> tempList = podData.FindAll(it => it.Pipe == "2");
                // A pipe counts only when exactly one Pod reports it; if two Pods report pipe "2",
                // both are left for the MAC and fill steps.
                if (tempList != null && tempList.Count == 1)
                {
                    SetPod1Versions(tempList[0]);
                    // Removing the match keeps the later steps from assigning the same report to
                    // the other slot.
                    podData.Remove(tempList[0]);
                    Pod1Set = true;
                }

                // Pipe "1" maps to the Pod2 slot, as pipe "2" mapped to Pod1.
                tempList = podData.FindAll(it => it.Pipe == "1");
                if (tempList != null && tempList.Count == 1)
                {
                    SetPod2Versions(tempList[0]);
                    podData.Remove(tempList[0]);
                    Pod2Set = true;
                }

                // After that, use MAC address to determine location, if it
                // has already been determined.

                if (CurrentData.Pod1Connected && !Pod1Set)
                {
                    // Compares against the MAC stored by an earlier call, so a Pod without a
                    // usable pipe number keeps its slot across calls.
                    CompletePodData search = podData.Find(it => it.MACAddress == CurrentData.Pod1MAC);
                    if (search != null)
                    {
                        SetPod1Versions(search);
                        podData.Remove(search);
                    }
                    else
                    {
                        // A previously connected Pod whose MAC is missing from the reports is
                        // disconnected, which lets the fill step below give this slot to a
                        // different Pod.
                        SetPod1Versions(null);
                    }
                }

                // Same MAC rule for the Pod2 slot, using the MAC stored for Pod2.
                if (CurrentData.Pod2Connected && !Pod2Set)
                {
                    CompletePodData search = podData.Find(it => it.MACAddress == CurrentData.Pod2MAC);
                    if (search != null)
                    {
                        SetPod2Versions(search);
                        podData.Remove(search);
                    }
                    else
                    {
                        SetPod2Versions(null);
                    }
                }

                // If any Pods are on their way, and there are Pods left to assign, assume
                // that they are the pod that needed to be assigned.
                if (!CurrentData.Pod1Connected && podData.Count > 0)
                {
                    // Also reached when a pipe match went to Pod1 but its error state left the
                    // slot disconnected. Example: report A on pipe "2" has a rejected error state
                    // and report B has no pipe. A leaves Pod1 disconnected, the MAC step is
                    // skipped because Pod1Set is true, and B then fills Pod1.
                    SetPod1Versions(podData[0]);
                    // Removing the first entry here lets the Pod2 fill step take the next
                    // remaining report.
                    podData.RemoveAt(0);
                }

                if (!CurrentData.Pod2Connected && podData.Count > 0)
                {
                    // The entry is left in the list; no later step reads it.
                    SetPod2Versions(podData[0]);
                }
            }
        }
        /// <summary>
        /// Fills the Pod1 slot from a report, or clears it on null or a rejected error state. The
        /// accepted states differ from the Omni's: RadioStuckInBootLoader is accepted here and
        /// FailedTivaFirmwareCheck is not.
        /// </summary>
        private void SetPod1Versions(CompletePodData podData)
        {
            if (podData != null && (podData.ErrorState == OmniErrors.OK || podData.ErrorState == OmniErrors.FailedRadioFirmwareCheck || podData.ErrorState == OmniErrors.Incompatible || podData.ErrorState == OmniErrors.RadioStuckInBootLoader))
            {
                CurrentData.Pod1Connected = true;
                // String.Copy gives the slot its own string instances and throws if a reported
                // field is null.
                CurrentData.Pod1HWVersion = String.Copy(podData.HardwareVersion);
                CurrentData.Pod1ComPort = String.Copy(podData.ComPort);
                CurrentData.Pod1MAC = String.Copy(podData.MACAddress);
                CurrentData.Pod1RadioVersion = String.Copy(podData.FirmwareVersion);
                CurrentData.Pod1RadioSettingsVersion = String.Copy(podData.RadioSettingsVersion);
            }
            else
            {
                CurrentData.Pod1Connected = false;
                CurrentData.Pod1HWVersion = string.Empty;
                CurrentData.Pod1ComPort = string.Empty;
                CurrentData.Pod1MAC = string.Empty;
                CurrentData.Pod1RadioVersion = string.Empty;
                CurrentData.Pod1RadioSettingsVersion = string.Empty;
            }
        }
        /// <summary>
        /// Same rules as SetPod1Versions, applied to the Pod2 fields.
        /// </summary>
        private void SetPod2Versions(CompletePodData podData)
        {
            if (podData != null && (podData.ErrorState == OmniErrors.OK || podData.ErrorState == OmniErrors.FailedRadioFirmwareCheck || podData.ErrorState == OmniErrors.Incompatible || podData.ErrorState == OmniErrors.RadioStuckInBootLoader))
            {
                CurrentData.Pod2Connected = true;
                CurrentData.Pod2HWVersion = String.Copy(podData.HardwareVersion);
                CurrentData.Pod2ComPort = String.Copy(podData.ComPort);
                CurrentData.Pod2MAC = String.Copy(podData.MACAddress);
                CurrentData.Pod2RadioVersion = String.Copy(podData.FirmwareVersion);
                CurrentData.Pod2RadioSettingsVersion = String.Copy(podData.RadioSettingsVersion);
            }
            else
            {
                CurrentData.Pod2Connected = false;
                CurrentData.Pod2HWVersion = string.Empty;
                CurrentData.Pod2ComPort = string.Empty;
                CurrentData.Pod2MAC = string.Empty;
                CurrentData.Pod2RadioVersion = string.Empty;
                CurrentData.Pod2RadioSettingsVersion = string.Empty;
            }
        }
        #endregion

        #region Update Common Functions
        /// <summary>
        /// Stores the given catalogue reference as is. Passing null returns status and Available
        /// cells to their unknown texts and makes CanUpdate false for every row.
        /// </summary>
        internal void SetAvailableData(UpdatesDataFile data)
        {
            ServerData = data;
        }
        /// <summary>
        /// Sets one row's selection flag without checking whether that row can update; rows not
        /// listed in the switch are ignored.
        /// </summary>
        internal void SetSelection(FW_ChartRow device, bool selected)
        {
            switch (device)
            {
                case FW_ChartRow.OmniConnect:
                    SelectionData.OmniConnectSelected = selected;
                    break;
                case FW_ChartRow.Omni:
                    SelectionData.OmniSelected = selected;
                    break;
                case FW_ChartRow.OmniRadio:
                    SelectionData.OmniRadioSelected = selected;
                    break;
                case FW_ChartRow.OmniRadioSettings:
                    SelectionData.OmniRadioSettingsSelected = selected;
                    break;
                case FW_ChartRow.Pod1:
                    SelectionData.Pod1Selected = selected;
                    break;
                case FW_ChartRow.Pod1RadioSettings:
                    SelectionData.Pod1RadioSettingsSelected = selected;
                    break;
                case FW_ChartRow.Pod2:
                    SelectionData.Pod2Selected = selected;
                    break;
                case FW_ChartRow.Pod2RadioSettings:
                    SelectionData.Pod2RadioSettingsSelected = selected;
                    break;
            }
        }
        /// <summary>
        /// Copies all eight flags of a request onto the selection, so a false in the request clears
        /// an earlier choice; the request must not be null.
        /// </summary>
        internal void SetSelection(FirmwareEndpoint_UpdateRequest possibleUpdate)
        {
            SetSelection(FW_ChartRow.OmniConnect, possibleUpdate.OmniConnect);
            SetSelection(FW_ChartRow.Omni, possibleUpdate.Omni);
            SetSelection(FW_ChartRow.OmniRadio, possibleUpdate.OmniRadio);
            SetSelection(FW_ChartRow.OmniRadioSettings, possibleUpdate.OmniRadioSettings);
            SetSelection(FW_ChartRow.Pod1, possibleUpdate.Pod1);
            SetSelection(FW_ChartRow.Pod1RadioSettings, possibleUpdate.Pod1RadioSettings);
            SetSelection(FW_ChartRow.Pod2, possibleUpdate.Pod2);
            SetSelection(FW_ChartRow.Pod2RadioSettings, possibleUpdate.Pod2RadioSettings);
        }
        /// <summary>
        /// Selects every row whose status is Out-of-date; rows already selected stay selected, and
        /// no row is cleared here.
        /// </summary>
        internal void SetSelection_AllTrue()
        {
            // Over-ride all settings to be a full update. Useful if you switch from Pod-to-pod, for example.

            if (GetStatusText(FW_ChartRow.OmniConnect) == StatusText_OutOfDate)
                SelectionData.OmniConnectSelected = true;
            if (GetStatusText(FW_ChartRow.Omni) == StatusText_OutOfDate)
                SelectionData.OmniSelected = true;
            if (GetStatusText(FW_ChartRow.OmniRadio) == StatusText_OutOfDate)
                SelectionData.OmniRadioSelected = true;
            if (GetStatusText(FW_ChartRow.OmniRadioSettings) == StatusText_OutOfDate)
                SelectionData.OmniRadioSettingsSelected = true;
            if (GetStatusText(FW_ChartRow.Pod1) == StatusText_OutOfDate)
                SelectionData.Pod1Selected = true;
            if (GetStatusText(FW_ChartRow.Pod1RadioSettings) == StatusText_OutOfDate)
                SelectionData.Pod1RadioSettingsSelected = true;
            if (GetStatusText(FW_ChartRow.Pod2) == StatusText_OutOfDate)
                SelectionData.Pod2Selected = true;
            if (GetStatusText(FW_ChartRow.Pod2RadioSettings) == StatusText_OutOfDate)
                SelectionData.Pod2RadioSettingsSelected = true;
        }
        /// <summary>
        /// Passes the call through to the catalogue, or returns null when no catalogue has been
        /// set.
        /// </summary>
        internal List<BasicRadioSettings> GetRadioSettingsForConfigFile()
        {
            return (ServerData == null) ? null : ServerData.GetRadioSettingsForConfigFile();
        }
        /// <summary>
        /// Produces the text for one chart cell. Status delegates to GetStatusText, and Installed
        /// reads stored versions, which are blank for disconnected devices. Available checks
        /// connection and catalogue first, then asks the catalogue for the newest version for the
        /// device's hardware version. Any empty result, including a column not handled, becomes
        /// "----".
        /// </summary>
        internal string GetChartText(FW_ChartRow row, FW_ChartColumn col)
        {
            string temp = string.Empty;

            switch (col)
            {
                case FW_ChartColumn.Status:
                    temp = GetStatusText(row);
                    break;
                case FW_ChartColumn.Installed:
                    switch (row)
                    {
                        case FW_ChartRow.OmniConnect:
                            temp = CurrentData.OmniConnectVersion;
                            break;
                        case FW_ChartRow.Omni:
                            // A disconnected Omni gives an empty string here, which the final
                            // return turns into "----".
                            temp = (CurrentData.OmniConnected) ? CurrentData.OmniTivaVersion : string.Empty;
                            break;
                        case FW_ChartRow.OmniRadio:
                            temp = (CurrentData.OmniConnected) ? CurrentData.OmniRadioVersion : string.Empty;
                            break;
                        case FW_ChartRow.OmniRadioSettings:
                            temp = (CurrentData.OmniConnected) ? CurrentData.OmniRadioSettingsVersion : string.Empty;
                            break;
                        case FW_ChartRow.Pod1:
                            temp = (CurrentData.Pod1Connected) ? CurrentData.Pod1RadioVersion : string.Empty;
                            break;
                        case FW_ChartRow.Pod1RadioSettings:
                            // A radio-settings cell also needs a COM port, so a Pod connected with
                            // an empty port shows its radio version but "----" for radio settings.
                            temp = (CurrentData.Pod1Connected && CurrentData.Pod1ComPort != string.Empty) ? CurrentData.Pod1RadioSettingsVersion : string.Empty;
                            break;
                        case FW_ChartRow.Pod2:
                            temp = (CurrentData.Pod2Connected) ? CurrentData.Pod2RadioVersion : string.Empty;
                            break;
                        case FW_ChartRow.Pod2RadioSettings:
                            temp = (CurrentData.Pod2Connected && CurrentData.Pod2ComPort != string.Empty) ? CurrentData.Pod2RadioSettingsVersion : string.Empty;
                            break;
                    }
                    break;
                case FW_ChartColumn.Available:
                    // Preconditions first.  These are the conditions to not display an available version.
                    switch (row)
                    {
                        // OmniConnect needs only a catalogue, since the constructor always
                        // supplies its installed version.
                        case FW_ChartRow.OmniConnect:
                            if (ServerData == null)
                                return UnknownText;
                            break;
                        case FW_ChartRow.Omni:
                        case FW_ChartRow.OmniRadio:
                        case FW_ChartRow.OmniRadioSettings:
                            // A failed precondition returns UnknownText directly and never reaches
                            // the catalogue call, which needs the hardware version stored for a
                            // connected device.
                            if (ServerData == null || CurrentData == null)
                                return UnknownText;
                            if (!CurrentData.OmniConnected)
                                return UnknownText;
                            break;
                        case FW_ChartRow.Pod1:
                        case FW_ChartRow.Pod1RadioSettings:
                            if (ServerData == null || CurrentData == null)
                                return UnknownText;
                            if (!CurrentData.Pod1Connected)
                                return UnknownText;
                            break;
                        case FW_ChartRow.Pod2:
                        case FW_ChartRow.Pod2RadioSettings:
                            if (ServerData == null || CurrentData == null)
                                return UnknownText;
                            if (!CurrentData.Pod2Connected)
                                return UnknownText;
                            break;
                    }

                    // After preconditions, get the available version.
                    switch (row)
                    {
                        // The OmniConnect version does not depend on hardware; each device row
                        // passes its own stored hardware version, so Pod1 and Pod2 can get
                        // different available versions.
                        case FW_ChartRow.OmniConnect:
                            temp = ServerData.GetAvailableVersion_OmniConnect();
                            break;
                        case FW_ChartRow.Omni:
                            temp = ServerData.GetAvailableVersion_Omni(CurrentData.OmniHWVersion);
                            break;
                        case FW_ChartRow.OmniRadio:
                            temp = ServerData.GetAvailableVersion_OmniRadio(CurrentData.OmniHWVersion);
                            break;
                        case FW_ChartRow.OmniRadioSettings:
                            temp = ServerData.GetAvailableVersion_OmniRadioSettings(CurrentData.OmniHWVersion);
                            break;
                        case FW_ChartRow.Pod1:
                            temp = ServerData.GetAvailableVersion_PodRadio(CurrentData.Pod1HWVersion);
                            break;
                        case FW_ChartRow.Pod1RadioSettings:
                            temp = ServerData.GetAvailableVersion_PodRadioSettings(CurrentData.Pod1HWVersion);
                            break;
                        case FW_ChartRow.Pod2:
                            temp = ServerData.GetAvailableVersion_PodRadio(CurrentData.Pod2HWVersion);
                            break;
                        case FW_ChartRow.Pod2RadioSettings:
                            temp = ServerData.GetAvailableVersion_PodRadioSettings(CurrentData.Pod2HWVersion);
                            break;
                    }
                    break;
            }

            // Example: a disconnected Omni gives "" for Installed, which becomes "----"; a
            // catalogue reply of "1.2" is returned as a new string "1.2".
            return (temp == string.Empty) ? UnknownText : String.Copy(temp);
        }
        /// <summary>
        /// True when the catalogue reports any state other than NoUpdateAvailable for this row's
        /// installed version and hardware. The preconditions match GetStatusText, so when a
        /// catalogue is present a row is Out-of-date exactly when this returns true.
        /// </summary>
        internal bool CanUpdate(FW_ChartRow device)
        {
            // Without a catalogue or installed state nothing can update; GetStatusText shows "--"
            // or Disconnected in these cases.
            if (ServerData == null || CurrentData == null)
                return false;
            else
            {
                // Preconditions
                switch (device)
                {
                    case FW_ChartRow.Omni:
                    case FW_ChartRow.OmniRadio:
                    case FW_ChartRow.OmniRadioSettings:
                        if (!CurrentData.OmniConnected)
                            return false;
                        break;
                    case FW_ChartRow.Pod1:
                        if (!CurrentData.Pod1Connected)
                            return false;
                        break;
                    case FW_ChartRow.Pod1RadioSettings:
                        // Pod radio settings need a COM port, the same rule used by the Installed
                        // cell and GetStatusText.
                        if (!CurrentData.Pod1Connected || CurrentData.Pod1ComPort == string.Empty)
                            return false;
                        break;
                    case FW_ChartRow.Pod2:
                        if (!CurrentData.Pod2Connected)
                            return false;
                        break;
                    case FW_ChartRow.Pod2RadioSettings:
                        if (!CurrentData.Pod2Connected || CurrentData.Pod2ComPort == string.Empty)
                            return false;
                        break;
                }

                // Get Status
                DeviceUpdateStatus status = DeviceUpdateStatus.NoUpdateAvailable;
                // OmniConnect has no connection precondition above and always reaches its
                // catalogue check.
                switch (device)
                {
                    case FW_ChartRow.OmniConnect:
                        status = ServerData.GetState_OmniConnect(this.CurrentData.OmniConnectVersion);
                        break;
                    case FW_ChartRow.Omni:
                        status = ServerData.GetState_Omni(this.CurrentData.OmniTivaVersion, this.CurrentData.OmniHWVersion);
                        break;
                    case FW_ChartRow.OmniRadio:
                        status = ServerData.GetState_OmniRadio(this.CurrentData.OmniRadioVersion, this.CurrentData.OmniHWVersion);
                        break;
                    case FW_ChartRow.OmniRadioSettings:
                        status = ServerData.GetState_OmniRadioSettings(this.CurrentData.OmniRadioSettingsVersion, this.CurrentData.OmniHWVersion);
                        break;
                    case FW_ChartRow.Pod1:
                        status = ServerData.GetState_PodRadio(this.CurrentData.Pod1RadioVersion, this.CurrentData.Pod1HWVersion);
                        break;
                    case FW_ChartRow.Pod1RadioSettings:
                        status = ServerData.GetState_PodRadioSettings(this.CurrentData.Pod1RadioSettingsVersion, this.CurrentData.Pod1HWVersion);
                        break;
                    case FW_ChartRow.Pod2:
                        status = ServerData.GetState_PodRadio(this.CurrentData.Pod2RadioVersion, this.CurrentData.Pod2HWVersion);
                        break;
                    case FW_ChartRow.Pod2RadioSettings:
                        status = ServerData.GetState_PodRadioSettings(this.CurrentData.Pod2RadioSettingsVersion, this.CurrentData.Pod2HWVersion);
                        break;
                }

                // Any status value other than NoUpdateAvailable counts as updatable.
                return (status != DeviceUpdateStatus.NoUpdateAvailable);
            }
        }
        /// <summary>
        /// True if at least one of the eight rows can update; the || chain stops at the first such
        /// row.
        /// </summary>
        internal bool CanUpdate_Anything()
        {
            return CanUpdate(FW_ChartRow.OmniConnect) ||
                CanUpdate(FW_ChartRow.Omni) ||
                CanUpdate(FW_ChartRow.OmniRadio) ||
                CanUpdate(FW_ChartRow.OmniRadioSettings) ||
                CanUpdate(FW_ChartRow.Pod1) ||
                CanUpdate(FW_ChartRow.Pod1RadioSettings) ||
                CanUpdate(FW_ChartRow.Pod2) ||
                CanUpdate(FW_ChartRow.Pod2RadioSettings);
        }
        /// <summary>
        /// Decides a row's status text in order: failed connection preconditions give Disconnected,
        /// then a missing catalogue gives "--", then the catalogue state gives Up-to-date or
        /// Out-of-date. Example: Pod2 connected with no COM port and a catalogue set, so the Pod2
        /// row is compared normally while Pod2RadioSettings returns Disconnected.
        /// </summary>
        string GetStatusText(FW_ChartRow device)
        {
            // Preconditions
            if (CurrentData == null)
                return StatusText_Disconnected;
            else
            {
                switch (device)
                {
                    case FW_ChartRow.Omni:
                    case FW_ChartRow.OmniRadio:
                    case FW_ChartRow.OmniRadioSettings:
                        if (!CurrentData.OmniConnected)
                            return StatusText_Disconnected;
                        break;
                    case FW_ChartRow.Pod1:
                        if (!CurrentData.Pod1Connected)
                            return StatusText_Disconnected;
                        break;
                    case FW_ChartRow.Pod1RadioSettings:
                        if (!CurrentData.Pod1Connected || CurrentData.Pod1ComPort == string.Empty)
                            return StatusText_Disconnected;
                        break;
                    case FW_ChartRow.Pod2:
                        if (!CurrentData.Pod2Connected)
                            return StatusText_Disconnected;
                        break;
                    case FW_ChartRow.Pod2RadioSettings:
                        if (!CurrentData.Pod2Connected || CurrentData.Pod2ComPort == string.Empty)
                            return StatusText_Disconnected;
                        break;
                }
            }

            // Postconditions
            if (ServerData == null)
                return StatusText_Unknown;
            else
            {
                // Rows outside the switch keep NoUpdateAvailable and so read Up-to-date.
                DeviceUpdateStatus temp = DeviceUpdateStatus.NoUpdateAvailable;
                switch (device)
                {
                    case FW_ChartRow.OmniConnect:
                        temp = ServerData.GetState_OmniConnect(this.CurrentData.OmniConnectVersion);
                        break;
                    case FW_ChartRow.Omni:
                        temp = ServerData.GetState_Omni(this.CurrentData.OmniTivaVersion, this.CurrentData.OmniHWVersion);
                        break;
                    case FW_ChartRow.OmniRadio:
                        temp = ServerData.GetState_OmniRadio(this.CurrentData.OmniRadioVersion, this.CurrentData.OmniHWVersion);
                        break;
                    case FW_ChartRow.OmniRadioSettings:
                        temp = ServerData.GetState_OmniRadioSettings(this.CurrentData.OmniRadioSettingsVersion, this.CurrentData.OmniHWVersion);
                        break;
                    case FW_ChartRow.Pod1:
                        temp = ServerData.GetState_PodRadio(this.CurrentData.Pod1RadioVersion, this.CurrentData.Pod1HWVersion);
                        break;
                    case FW_ChartRow.Pod1RadioSettings:
                        temp = ServerData.GetState_PodRadioSettings(this.CurrentData.Pod1RadioSettingsVersion, this.CurrentData.Pod1HWVersion);
                        break;
                    case FW_ChartRow.Pod2:
                        temp = ServerData.GetState_PodRadio(this.CurrentData.Pod2RadioVersion, this.CurrentData.Pod2HWVersion);
                        break;
                    case FW_ChartRow.Pod2RadioSettings:
                        temp = ServerData.GetState_PodRadioSettings(this.CurrentData.Pod2RadioSettingsVersion, this.CurrentData.Pod2HWVersion);
                        break;
                }

                // Only NoUpdateAvailable maps to Up-to-date; every other state reads Out-of-date.
                return (temp == DeviceUpdateStatus.NoUpdateAvailable) ? StatusText_UpToDate : StatusText_OutOfDate;
            }
        }
        /// <summary>
        /// True if any selection flag is set, whether or not that row can actually update.
        /// </summary>
        internal bool AreAnyUpdatesChecked()
        {
            return  SelectionData.OmniConnectSelected ||
                    SelectionData.OmniSelected ||
                    SelectionData.OmniRadioSelected ||
                    SelectionData.OmniRadioSettingsSelected ||
                    SelectionData.Pod1Selected ||
                    SelectionData.Pod1RadioSettingsSelected ||
                    SelectionData.Pod2Selected ||
                    SelectionData.Pod2RadioSettingsSelected;
        }
        /// <summary>
        /// True if some row that CanUpdate reports as updatable is not selected; rows that cannot
        /// update never count. Example: only Pod1 is updatable and unselected, so this returns
        /// true; once Pod1 is selected it returns false.
        /// </summary>
        internal bool AreAnyUpdatesUnchecked()
        {
            if (CanUpdate(FW_ChartRow.OmniConnect) && !SelectionData.OmniConnectSelected)
                return true;
            else if (CanUpdate(FW_ChartRow.Omni) && !SelectionData.OmniSelected)
                return true;
            else if (CanUpdate(FW_ChartRow.OmniRadio) && !SelectionData.OmniRadioSelected)
                return true;
            else if (CanUpdate(FW_ChartRow.OmniRadioSettings) && !SelectionData.OmniRadioSettingsSelected)
                return true;
            else if (CanUpdate(FW_ChartRow.Pod1) && !SelectionData.Pod1Selected)
                return true;
            else if (CanUpdate(FW_ChartRow.Pod1RadioSettings) && !SelectionData.Pod1RadioSettingsSelected)
                return true;
            else if (CanUpdate(FW_ChartRow.Pod2) && !SelectionData.Pod2Selected)
                return true;
            else if (CanUpdate(FW_ChartRow.Pod2RadioSettings) && !SelectionData.Pod2RadioSettingsSelected)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Compares the stored catalogue with a newly fetched one through
        /// UpdatesDataFile.MyCompare; this instance is not changed.
        /// </summary>
        internal bool DidServerDataStaySame(UpdatesDataFile newData)
        {
            return UpdatesDataFile.MyCompare(this.ServerData, newData);
        }
        /// <summary>
        /// Reads one row's selection flag; a row not listed gives false.
        /// </summary>
        internal bool GetSelection(FW_ChartRow device)
        {
            switch (device)
            {
                case FW_ChartRow.OmniConnect:
                    return SelectionData.OmniConnectSelected;
                case FW_ChartRow.Omni:
                    return SelectionData.OmniSelected;
                case FW_ChartRow.OmniRadio:
                    return SelectionData.OmniRadioSelected;
                case FW_ChartRow.OmniRadioSettings:
                    return SelectionData.OmniRadioSettingsSelected;
                case FW_ChartRow.Pod1:
                    return SelectionData.Pod1Selected;
                case FW_ChartRow.Pod1RadioSettings:
                    return SelectionData.Pod1RadioSettingsSelected;
                case FW_ChartRow.Pod2:
                    return SelectionData.Pod2Selected;
                case FW_ChartRow.Pod2RadioSettings:
                    return SelectionData.Pod2RadioSettingsSelected;
            }

            return false;
        }
        /// <summary>
        /// Returns the catalogue file name for the newest available version of a device's main
        /// firmware, using the stored hardware version for device rows. A catalogue must be set.
        /// Radio-settings rows and any other row get an empty string; their data comes from
        /// GetRadioParameters.
        /// </summary>
        internal string GetUpdateFileName(FW_ChartRow device)
        {
            // Note: this doesn't work for radio settings, which are managed independently.
            switch (device)
            {
                case FW_ChartRow.OmniConnect:
                    return ServerData.GetFileName_OmniConnect(ServerData.GetAvailableVersion_OmniConnect());
                case FW_ChartRow.Omni:
                    return ServerData.GetFileName_Omni(ServerData.GetAvailableVersion_Omni(CurrentData.OmniHWVersion));
                case FW_ChartRow.OmniRadio:
                    return ServerData.GetFileName_OmniRadio(ServerData.GetAvailableVersion_OmniRadio(CurrentData.OmniHWVersion));
                case FW_ChartRow.Pod1:
                    return ServerData.GetFileName_PodRadio(ServerData.GetAvailableVersion_PodRadio(CurrentData.Pod1HWVersion));
                case FW_ChartRow.Pod2:
                    return ServerData.GetFileName_PodRadio(ServerData.GetAvailableVersion_PodRadio(CurrentData.Pod2HWVersion));
            }

            return string.Empty;
        }
        /// <summary>
        /// Returns the catalogue's radio parameter set for the newest available settings version of
        /// the given radio-settings row; any other row gives null. A catalogue must be set.
        /// </summary>
        internal RaftUnivProtocolConfigurationChangeMost GetRadioParameters(FW_ChartRow device)
        {
            switch (device)
            {
                case FW_ChartRow.OmniRadioSettings:
                    return ServerData.GetOmniRadioParameters(ServerData.GetAvailableVersion_OmniRadioSettings(CurrentData.OmniHWVersion));
                case FW_ChartRow.Pod1RadioSettings:
                    return ServerData.GetPodRadioParameters(ServerData.GetAvailableVersion_PodRadioSettings(CurrentData.Pod1HWVersion));
                case FW_ChartRow.Pod2RadioSettings:
                    return ServerData.GetPodRadioParameters(ServerData.GetAvailableVersion_PodRadioSettings(CurrentData.Pod2HWVersion));
            }
            return null;
        }
        /// <summary>
        /// Only 1 and 2 name slots; any other number gives an empty string, the same value stored
        /// for a Pod without a COM port.
        /// </summary>
        internal string GetPodComPort(int podNumber)
        {
            switch (podNumber)
            {
                case 1:
                    return this.CurrentData.Pod1ComPort;
                case 2:
                    return this.CurrentData.Pod2ComPort;
            }
            return string.Empty;
        }
        /// <summary>
        /// Checks a downloaded file's hash against the catalogue entry for the version that
        /// GetUpdateFileName would pick. Radio-settings rows and any other row return false.
        /// </summary>
        internal bool IsHashValid(FW_ChartRow device, byte[] hash)
        {
            // Format the hash to an uppercase hex string.
            string hash_string = string.Empty;
            // A null hash fails before any catalogue lookup.
            if (hash != null)
            {
                // Each byte becomes two hex digits and is then uppercased, so the bytes 0x0a, 0xff
                // give "0AFF", the form the catalogue checks receive.
                foreach (byte b in hash)
                    hash_string += String.Format("{0:x2}", b).ToUpper();
            }
            else
                return false;

            // Each device row looks up the version chosen for its own hardware, so the hash is
            // compared with the entry for that exact version.
            switch (device)
            {
                case FW_ChartRow.OmniConnect:
                    return ServerData.IsHashValid_OmniConnect(ServerData.GetAvailableVersion_OmniConnect(), hash_string);
                case FW_ChartRow.Omni:
                    return ServerData.IsHashValid_Omni(ServerData.GetAvailableVersion_Omni(CurrentData.OmniHWVersion), hash_string);
                case FW_ChartRow.OmniRadio:
                    return ServerData.IsHashValid_OmniRadio(ServerData.GetAvailableVersion_OmniRadio(CurrentData.OmniHWVersion), hash_string);
                case FW_ChartRow.Pod1:
                    return ServerData.IsHashValid_Pod(ServerData.GetAvailableVersion_PodRadio(CurrentData.Pod1HWVersion), hash_string);
                case FW_ChartRow.Pod2:
                    return ServerData.IsHashValid_Pod(ServerData.GetAvailableVersion_PodRadio(CurrentData.Pod2HWVersion), hash_string);
            }

            return false;
        }
        /// <summary>
        /// Builds a JSON snapshot of all eight chart rows, each with the status, installed and
        /// available texts the chart shows. IsOmniConnectUpdateFirst is set to the negation of
        /// CanProgram_WithCurrentOCVersion. It is therefore true when the selected device updates
        /// cannot be programmed with the installed OmniConnect version, and false when nothing is
        /// selected.
        /// </summary>
        internal string GetJSONStatusString()
        {
            FirmwareEndpoint_Details details = new FirmwareEndpoint_Details();

            // Populate statuses
            details.OmniConnect = new FirmwareEndpoint_Device()
            {
                Status_Raw = GetChartText(FW_ChartRow.OmniConnect, FW_ChartColumn.Status),
                InstalledVersion = GetChartText(FW_ChartRow.OmniConnect, FW_ChartColumn.Installed),
                AvailableVersion = GetChartText(FW_ChartRow.OmniConnect, FW_ChartColumn.Available)
            };
            details.Omni = new FirmwareEndpoint_Device()
            {
                Status_Raw = GetChartText(FW_ChartRow.Omni, FW_ChartColumn.Status),
                InstalledVersion = GetChartText(FW_ChartRow.Omni, FW_ChartColumn.Installed),
                AvailableVersion = GetChartText(FW_ChartRow.Omni, FW_ChartColumn.Available)
            };
            details.OmniRadio = new FirmwareEndpoint_Device()
            {
                Status_Raw = GetChartText(FW_ChartRow.OmniRadio, FW_ChartColumn.Status),
                InstalledVersion = GetChartText(FW_ChartRow.OmniRadio, FW_ChartColumn.Installed),
                AvailableVersion = GetChartText(FW_ChartRow.OmniRadio, FW_ChartColumn.Available)
            };
            details.OmniRadioSettings = new FirmwareEndpoint_Device()
            {
                Status_Raw = GetChartText(FW_ChartRow.OmniRadioSettings, FW_ChartColumn.Status),
                InstalledVersion = GetChartText(FW_ChartRow.OmniRadioSettings, FW_ChartColumn.Installed),
                AvailableVersion = GetChartText(FW_ChartRow.OmniRadioSettings, FW_ChartColumn.Available)
            };
            details.Pod1 = new FirmwareEndpoint_Device()
            {
                Status_Raw = GetChartText(FW_ChartRow.Pod1, FW_ChartColumn.Status),
                InstalledVersion = GetChartText(FW_ChartRow.Pod1, FW_ChartColumn.Installed),
                AvailableVersion = GetChartText(FW_ChartRow.Pod1, FW_ChartColumn.Available)
            };
            details.Pod1RadioSettings = new FirmwareEndpoint_Device()
            {
                Status_Raw = GetChartText(FW_ChartRow.Pod1RadioSettings, FW_ChartColumn.Status),
                InstalledVersion = GetChartText(FW_ChartRow.Pod1RadioSettings, FW_ChartColumn.Installed),
                AvailableVersion = GetChartText(FW_ChartRow.Pod1RadioSettings, FW_ChartColumn.Available)
            };
            details.Pod2 = new FirmwareEndpoint_Device()
            {
                Status_Raw = GetChartText(FW_ChartRow.Pod2, FW_ChartColumn.Status),
                InstalledVersion = GetChartText(FW_ChartRow.Pod2, FW_ChartColumn.Installed),
                AvailableVersion = GetChartText(FW_ChartRow.Pod2, FW_ChartColumn.Available)
            };
            details.Pod2RadioSettings = new FirmwareEndpoint_Device()
            {
                Status_Raw = GetChartText(FW_ChartRow.Pod2RadioSettings, FW_ChartColumn.Status),
                InstalledVersion = GetChartText(FW_ChartRow.Pod2RadioSettings, FW_ChartColumn.Installed),
                AvailableVersion = GetChartText(FW_ChartRow.Pod2RadioSettings, FW_ChartColumn.Available)
            };

            // Check for special case.
            details.IsOmniConnectUpdateFirst = !CanProgram_WithCurrentOCVersion();

            // Serialize to JSON
            JavaScriptSerializer js = new JavaScriptSerializer();
            // Nothing is cached, so each call re-runs every status and program check before
            // serializing.
            return js.Serialize(details);
        }
        #endregion

        #region Update Checks
        /// <summary>
        /// Predicts the system after the selected updates and asks the catalogue whether that
        /// combination is valid. A selected row takes the catalogue's newest version, an unselected
        /// row keeps its installed version, and disconnected devices contribute empty strings. A
        /// catalogue must be set, since the OmniConnect check always runs.
        /// </summary>
        internal bool IsNewSystemValid()
        {
            // Example: with OmniConnect selected, the checks see the catalogue's OmniConnect
            // version instead of the installed one.
            string ocVersion =
                    (this.SelectionData.OmniConnectSelected) ?
                    this.ServerData.GetAvailableVersion_OmniConnect() :
                    this.CurrentData.OmniConnectVersion;

            string omniDeviceVersion = string.Empty;
            string omniRadioDeviceVersion = string.Empty;
            string omniRadioSettingsDeviceVersion = string.Empty;
            // Omni versions are projected only for a connected Omni; otherwise the empty strings
            // go into every check below.
            if (CurrentData.OmniConnected)
            {
                omniDeviceVersion =
                        (this.SelectionData.OmniSelected) ?
                        this.ServerData.GetAvailableVersion_Omni(this.CurrentData.OmniHWVersion) :
                        this.CurrentData.OmniTivaVersion;
                omniRadioDeviceVersion =
                        (this.SelectionData.OmniRadioSelected) ?
                        this.ServerData.GetAvailableVersion_OmniRadio(this.CurrentData.OmniHWVersion) :
                        this.CurrentData.OmniRadioVersion;
                omniRadioSettingsDeviceVersion =
                        (this.SelectionData.OmniRadioSettingsSelected) ?
                        this.ServerData.GetAvailableVersion_OmniRadioSettings(this.CurrentData.OmniHWVersion) :
                        this.CurrentData.OmniRadioSettingsVersion;
            }

            string pod1DeviceVersion = string.Empty;
            string pod1RadioSettingsDeviceVersion = string.Empty;
            if (CurrentData.Pod1Connected)
            {
                pod1DeviceVersion =
                        (this.SelectionData.Pod1Selected) ?
                        this.ServerData.GetAvailableVersion_PodRadio(this.CurrentData.Pod1HWVersion) :
                        this.CurrentData.Pod1RadioVersion;
                pod1RadioSettingsDeviceVersion =
                        (this.SelectionData.Pod1RadioSettingsSelected) ?
                        this.ServerData.GetAvailableVersion_PodRadioSettings(this.CurrentData.Pod1HWVersion) :
                        this.CurrentData.Pod1RadioSettingsVersion;
            }

            string pod2DeviceVersion = string.Empty;
            string pod2RadioSettingsDeviceVersion = string.Empty;
            if (CurrentData.Pod2Connected)
            {
                pod2DeviceVersion =
                        (this.SelectionData.Pod2Selected) ?
                        this.ServerData.GetAvailableVersion_PodRadio(this.CurrentData.Pod2HWVersion) :
                        this.CurrentData.Pod2RadioVersion;
                pod2RadioSettingsDeviceVersion =
                        (this.SelectionData.Pod2RadioSettingsSelected) ?
                        this.ServerData.GetAvailableVersion_PodRadioSettings(this.CurrentData.Pod2HWVersion) :
                        this.CurrentData.Pod2RadioSettingsVersion;
            }

            // The OmniConnect check sees every component. The first check that fails returns
            // false, and later checks are skipped.
            if (!ServerData.IsOmniConnectValid(
                        ocVersion,
                        CurrentData.OmniConnected, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion,
                        CurrentData.Pod1Connected, pod1DeviceVersion, pod1RadioSettingsDeviceVersion,
                        CurrentData.Pod2Connected, pod2DeviceVersion, pod2RadioSettingsDeviceVersion))
                return false;

            // Omni-specific checks run only for a connected Omni.
            if (CurrentData.OmniConnected)
            {
                if (!ServerData.IsOmniValid(
                        ocVersion,
                        CurrentData.OmniConnected, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion,
                        CurrentData.Pod1Connected, pod1DeviceVersion, pod1RadioSettingsDeviceVersion,
                        CurrentData.Pod2Connected, pod2DeviceVersion, pod2RadioSettingsDeviceVersion))
                    return false;
                if (!ServerData.IsOmniRadioValid(
                        ocVersion,
                        CurrentData.OmniConnected, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion,
                        CurrentData.Pod1Connected, pod1DeviceVersion, pod1RadioSettingsDeviceVersion,
                        CurrentData.Pod2Connected, pod2DeviceVersion, pod2RadioSettingsDeviceVersion))
                    return false;
                if (!ServerData.IsOmniRadioSettingsValid(
                        ocVersion,
                        CurrentData.OmniConnected, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion,
                        CurrentData.Pod1Connected, pod1DeviceVersion, pod1RadioSettingsDeviceVersion,
                        CurrentData.Pod2Connected, pod2DeviceVersion, pod2RadioSettingsDeviceVersion))
                    return false;
            }
            if (CurrentData.Pod1Connected)
            {

                // A Pod with a COM port is checked for firmware and radio settings. A Pod without
                // one uses IsPodValid_Wireless, which takes no radio-settings version, matching
                // how its radio-settings row reads Disconnected.
                if (CurrentData.Pod1ComPort != string.Empty)
                {
                    // The Pod checks receive only this slot's values, so the same catalogue
                    // methods serve both slots.
                    if (!ServerData.IsPodValid(
                        ocVersion,
                        CurrentData.OmniConnected, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion,
                        CurrentData.Pod1Connected, pod1DeviceVersion, pod1RadioSettingsDeviceVersion))
                        return false;

                    if (!ServerData.IsPodRadioSettingsValid(
                        ocVersion,
                        CurrentData.OmniConnected, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion,
                        CurrentData.Pod1Connected, pod1DeviceVersion, pod1RadioSettingsDeviceVersion))
                        return false;
                }
                else
                {
                    if (!ServerData.IsPodValid_Wireless(
                        ocVersion,
                        CurrentData.OmniConnected, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion,
                        CurrentData.Pod1Connected, pod1DeviceVersion))
                        return false;
                }
            }
            // Same checks as Pod1, fed with the Pod2 slot's values.
            if (CurrentData.Pod2Connected)
            {
                if (CurrentData.Pod2ComPort != string.Empty)
                {
                    if (!ServerData.IsPodValid(
                        ocVersion,
                        CurrentData.OmniConnected, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion,
                        CurrentData.Pod2Connected, pod2DeviceVersion, pod2RadioSettingsDeviceVersion))
                        return false;

                    if (!ServerData.IsPodRadioSettingsValid(
                        ocVersion,
                        CurrentData.OmniConnected, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion,
                        CurrentData.Pod2Connected, pod2DeviceVersion, pod2RadioSettingsDeviceVersion))
                        return false;
                }
                else
                {
                    if (!ServerData.IsPodValid_Wireless(
                        ocVersion,
                        CurrentData.OmniConnected, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion,
                        CurrentData.Pod2Connected, pod2DeviceVersion))
                        return false;
                }
            }

            // Reached only when every check that applies has passed.
            return true;
        }
        /// <summary>
        /// Decides whether the selected device updates can be programmed. If the OmniConnect update
        /// is selected, either the installed or the new OmniConnect version is enough; otherwise
        /// only the installed version counts. Example: selections that fail with the installed
        /// OmniConnect but pass with the new one give true when OmniConnect is selected and false
        /// when it is not.
        /// </summary>
        internal bool CanProgram()
        {
            // Opposite to above, if an update was selected, check to see if we can program
            if (this.SelectionData.OmniConnectSelected)
            {
                // No need to count up the failures.  If one of these passes, we can program.
                bool current = CanProgram(true);
                // Both variants run before the test, and this one reads the catalogue's
                // OmniConnect version, so a catalogue must be set on this path.
                bool newVersion = CanProgram(false);
                if (current || newVersion)
                    return true;
            }
            else
            {
                // Without an OmniConnect update, the installed OmniConnect version is the one the
                // devices will be programmed with.
                return CanProgram(true);
            }

            return false;
        }
        /// <summary>
        /// Checks the selection against the installed OmniConnect version only; GetJSONStatusString
        /// negates this to signal that OmniConnect must be updated first.
        /// </summary>
        internal bool CanProgram_WithCurrentOCVersion()
        {
            return CanProgram(true);
        }
        /// <summary>
        /// Tests each selected device row against the given OmniConnect version, using projected
        /// versions built as in IsNewSystemValid. The OmniConnect row itself is not tested, and
        /// with no device row selected the result is true.
        /// </summary>
        private bool CanProgram(bool currentVersion)
        {
            // true picks the installed OmniConnect version, and false picks the catalogue's newest
            // one.
            string ocVersion =
                    (currentVersion) ?
                    this.CurrentData.OmniConnectVersion :
                    this.ServerData.GetAvailableVersion_OmniConnect();

            string omniDeviceVersion = string.Empty;
            string omniRadioDeviceVersion = string.Empty;
            string omniRadioSettingsDeviceVersion = string.Empty;
            if (CurrentData.OmniConnected)
            {
                omniDeviceVersion =
                        (this.SelectionData.OmniSelected) ?
                        this.ServerData.GetAvailableVersion_Omni(this.CurrentData.OmniHWVersion) :
                        this.CurrentData.OmniTivaVersion;
                omniRadioDeviceVersion =
                        (this.SelectionData.OmniRadioSelected) ?
                        this.ServerData.GetAvailableVersion_OmniRadio(this.CurrentData.OmniHWVersion) :
                        this.CurrentData.OmniRadioVersion;
                omniRadioSettingsDeviceVersion =
                        (this.SelectionData.OmniRadioSettingsSelected) ?
                        this.ServerData.GetAvailableVersion_OmniRadioSettings(this.CurrentData.OmniHWVersion) :
                        this.CurrentData.OmniRadioSettingsVersion;
            }

            string pod1DeviceVersion = string.Empty;
            string pod1RadioSettingsDeviceVersion = string.Empty;
            if (CurrentData.Pod1Connected)
            {
                pod1DeviceVersion =
                        (this.SelectionData.Pod1Selected) ?
                        this.ServerData.GetAvailableVersion_PodRadio(this.CurrentData.Pod1HWVersion) :
                        this.CurrentData.Pod1RadioVersion;
                pod1RadioSettingsDeviceVersion =
                        (this.SelectionData.Pod1RadioSettingsSelected) ?
                        this.ServerData.GetAvailableVersion_PodRadioSettings(this.CurrentData.Pod1HWVersion) :
                        this.CurrentData.Pod1RadioSettingsVersion;
            }

            string pod2DeviceVersion = string.Empty;
            string pod2RadioSettingsDeviceVersion = string.Empty;
            if (CurrentData.Pod2Connected)
            {
                pod2DeviceVersion =
                        (this.SelectionData.Pod2Selected) ?
                        this.ServerData.GetAvailableVersion_PodRadio(this.CurrentData.Pod2HWVersion) :
                        this.CurrentData.Pod2RadioVersion;
                pod2RadioSettingsDeviceVersion =
                        (this.SelectionData.Pod2RadioSettingsSelected) ?
                        this.ServerData.GetAvailableVersion_PodRadioSettings(this.CurrentData.Pod2HWVersion) :
                        this.CurrentData.Pod2RadioSettingsVersion;
            }

            // Individually compare only the selected updates.
            if (SelectionData.OmniSelected)
                if (!this.ServerData.CanProgram_Omni(ocVersion, omniDeviceVersion))
                    return false;
            // Each check passes the projected versions of the parts that row depends on; for
            // example, Omni radio settings are tested with the Omni and radio versions they would
            // run with.
            if (SelectionData.OmniRadioSelected)
                if (!this.ServerData.CanProgram_OmniRadio(ocVersion, omniDeviceVersion, omniRadioDeviceVersion))
                    return false;
            if (SelectionData.OmniRadioSettingsSelected)
                if (!this.ServerData.CanProgram_OmniRadioSettings(ocVersion, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion))
                    return false;
            // Pod checks pass only that slot's versions, so the Pod1 and Pod2 results do not
            // depend on each other.
            if (SelectionData.Pod1Selected)
                if (!this.ServerData.CanProgram_PodRadio(ocVersion, pod1DeviceVersion))
                    return false;
            if (SelectionData.Pod1RadioSettingsSelected)
                if (!this.ServerData.CanProgram_PodRadioSettings(ocVersion, pod1DeviceVersion, pod1RadioSettingsDeviceVersion))
                    return false;
            if (SelectionData.Pod2Selected)
                if (!this.ServerData.CanProgram_PodRadio(ocVersion, pod2DeviceVersion))
                    return false;
            if (SelectionData.Pod2RadioSettingsSelected)
                if (!this.ServerData.CanProgram_PodRadioSettings(ocVersion, pod2DeviceVersion, pod2RadioSettingsDeviceVersion))
                    return false;

            return true;
        }
        /// <summary>
        /// Validates an update request received through the web interface and logs why it is
        /// accepted or refused. Unlike CanProgram, it uses only the installed OmniConnect version
        /// and also refuses any selected row that is not Out-of-date. logMessage must not be null.
        /// </summary>
        internal bool CanProgram_WebInterface(Action<string> logMessage)
        {
            // The intro line is logged before any check, so each call writes exactly two messages:
            // this one and one outcome.
            logMessage("An attempt to upgrade firmware was triggered from the web interface.  Verifying the request is valid.  Result:");

            // The new OmniConnect version is never considered here, even when OmniConnect is
            // selected.
            string ocVersion = this.CurrentData.OmniConnectVersion;

            string omniDeviceVersion = string.Empty;
            string omniRadioDeviceVersion = string.Empty;
            string omniRadioSettingsDeviceVersion = string.Empty;
            if (CurrentData.OmniConnected)
            {
                omniDeviceVersion =
                        (this.SelectionData.OmniSelected) ?
                        this.ServerData.GetAvailableVersion_Omni(this.CurrentData.OmniHWVersion) :
                        this.CurrentData.OmniTivaVersion;
                omniRadioDeviceVersion =
                        (this.SelectionData.OmniRadioSelected) ?
                        this.ServerData.GetAvailableVersion_OmniRadio(this.CurrentData.OmniHWVersion) :
                        this.CurrentData.OmniRadioVersion;
                omniRadioSettingsDeviceVersion =
                        (this.SelectionData.OmniRadioSettingsSelected) ?
                        this.ServerData.GetAvailableVersion_OmniRadioSettings(this.CurrentData.OmniHWVersion) :
                        this.CurrentData.OmniRadioSettingsVersion;
            }

            string pod1DeviceVersion = string.Empty;
            string pod1RadioSettingsDeviceVersion = string.Empty;
            if (CurrentData.Pod1Connected)
            {
                pod1DeviceVersion =
                        (this.SelectionData.Pod1Selected) ?
                        this.ServerData.GetAvailableVersion_PodRadio(this.CurrentData.Pod1HWVersion) :
                        this.CurrentData.Pod1RadioVersion;
                pod1RadioSettingsDeviceVersion =
                        (this.SelectionData.Pod1RadioSettingsSelected) ?
                        this.ServerData.GetAvailableVersion_PodRadioSettings(this.CurrentData.Pod1HWVersion) :
                        this.CurrentData.Pod1RadioSettingsVersion;
            }

            string pod2DeviceVersion = string.Empty;
            string pod2RadioSettingsDeviceVersion = string.Empty;
            if (CurrentData.Pod2Connected)
            {
                pod2DeviceVersion =
                        (this.SelectionData.Pod2Selected) ?
                        this.ServerData.GetAvailableVersion_PodRadio(this.CurrentData.Pod2HWVersion) :
                        this.CurrentData.Pod2RadioVersion;
                pod2RadioSettingsDeviceVersion =
                        (this.SelectionData.Pod2RadioSettingsSelected) ?
                        this.ServerData.GetAvailableVersion_PodRadioSettings(this.CurrentData.Pod2HWVersion) :
                        this.CurrentData.Pod2RadioSettingsVersion;
            }


            // A selected OmniConnect row is checked only for being Out-of-date; there is no
            // program check for it.
            if (SelectionData.OmniConnectSelected)
                if (GetStatusText(FW_ChartRow.OmniConnect) != StatusText_OutOfDate)
                {
                    logMessage("Failure.  Tried to upgrade Omni Connect when not needed.");
                    return false;
                }

            // Individually compare only the selected updates.
            if (SelectionData.OmniSelected)
            {
                // Status is checked first, so a row that is Disconnected, "--" or Up-to-date is
                // refused before the catalogue program check runs.
                if (GetStatusText(FW_ChartRow.Omni) != StatusText_OutOfDate)
                {
                    logMessage("Failure.  Tried to upgrade Omni when not needed.");
                    return false;
                }
                // Same test CanProgram(true) applies to this row, here reported with its own
                // failure message.
                if (!this.ServerData.CanProgram_Omni(ocVersion, omniDeviceVersion))
                {
                    logMessage("Failure.  Current collection of software/firmware cannot program Omni.");
                    return false;
                }
            }
            if (SelectionData.OmniRadioSelected)
            {
                if (GetStatusText(FW_ChartRow.OmniRadio) != StatusText_OutOfDate)
                {
                    logMessage("Failure.  Tried to upgrade Omni Radio when not needed.");
                    return false;
                }
                if (!this.ServerData.CanProgram_OmniRadio(ocVersion, omniDeviceVersion, omniRadioDeviceVersion))
                {
                    logMessage("Failure.  Current collection of software/firmware cannot program Omni Radio.");
                    return false;
                }
            }
            if (SelectionData.OmniRadioSettingsSelected)
            {
                if (GetStatusText(FW_ChartRow.OmniRadioSettings) != StatusText_OutOfDate)
                {
                    logMessage("Failure.  Tried to upgrade Omni Radio Settings when not needed.");
                    return false;
                }
                if (!this.ServerData.CanProgram_OmniRadioSettings(ocVersion, omniDeviceVersion, omniRadioDeviceVersion, omniRadioSettingsDeviceVersion))
                {
                    logMessage("Failure.  Current collection of software/firmware cannot program Omni Radio Settings.");
                    return false;
                }
            }
            if (SelectionData.Pod1Selected)
            {
                if (GetStatusText(FW_ChartRow.Pod1) != StatusText_OutOfDate)
                {
                    logMessage("Failure.  Tried to upgrade Pod1 when not needed.");
                    return false;
                }
                if (!this.ServerData.CanProgram_PodRadio(ocVersion, pod1DeviceVersion))
                {
                    logMessage("Failure.  Current collection of software/firmware cannot program Pod1.");
                    return false;
                }
            }
            if (SelectionData.Pod1RadioSettingsSelected)
            {
                if (GetStatusText(FW_ChartRow.Pod1RadioSettings) != StatusText_OutOfDate)
                {
                    logMessage("Failure.  Tried to upgrade Pod1 Radio Settings when not needed.");
                    return false;
                }
                if (!this.ServerData.CanProgram_PodRadioSettings(ocVersion, pod1DeviceVersion, pod1RadioSettingsDeviceVersion))
                {
                    logMessage("Failure.  Current collection of software/firmware cannot program Pod1 Radio Settings.");
                    return false;
                }
            }
            if (SelectionData.Pod2Selected)
            {
                if (GetStatusText(FW_ChartRow.Pod2) != StatusText_OutOfDate)
                {
                    logMessage("Failure.  Tried to upgrade Pod2 when not needed.");
                    return false;
                }
                if (!this.ServerData.CanProgram_PodRadio(ocVersion, pod2DeviceVersion))
                {
                    logMessage("Failure.  Current collection of software/firmware cannot program Pod2.");
                    return false;
                }
            }
            if (SelectionData.Pod2RadioSettingsSelected)
            {
                if (GetStatusText(FW_ChartRow.Pod2RadioSettings) != StatusText_OutOfDate)
                {
                    logMessage("Failure.  Tried to upgrade Pod2 Radio Settings when not needed.");
                    return false;
                }
                if (!this.ServerData.CanProgram_PodRadioSettings(ocVersion, pod2DeviceVersion, pod2RadioSettingsDeviceVersion))
                {
                    logMessage("Failure.  Current collection of software/firmware cannot program Pod2 Radio Settings.");
                    return false;
                }
            }

            // Reached only when every selected row passed both checks; with nothing selected the
            // request is accepted.
            logMessage("Success. The request is valid.");
            return true;
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Compares two string lists by position. Two nulls are equal and one null is not;
        /// otherwise the counts must match and every pair must be equal under string ==, which
        /// compares contents ordinally. Order matters: ["a","b"] and ["b","a"] differ.
        /// </summary>
        internal static bool StringListCompare(List<string> l1, List<string> l2)
        {
            // Partially borrowed from
            // http://stackoverflow.com/questions/8396852/how-to-simplify-the-list-comparison-so-as-to-return-true-when-two-list-are-the-s
            if (l1 != null || l2 != null)
            {
                // Reached only when at least one list is non-null, so a single null means the
                // lists differ.
                if (l1 == null || l2 == null)
                    return false;
                if (!(l1.Count == l2.Count))
                    return false;

                // Stops at the first mismatch; the counts are already equal, so l2[i] is always in
                // range.
                for (int i = 0; i < l1.Count; i++)
                    if (l1[i] != l2[i])
                        return false;
            }

            // Also reached for two null lists, which skip the block entirely.
            return true;
        }
        #endregion
    }
}
