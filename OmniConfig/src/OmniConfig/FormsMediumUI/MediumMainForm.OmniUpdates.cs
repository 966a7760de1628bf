/*
 * Holds three Omni update routines: flashing the main firmware, flashing radio firmware to radio
 * 2, and pushing radio settings to radio 2. Each routine first checks that its chart row is
 * selected. It then gets and checks its payload: a download with an MD5 match, or a settings
 * object. It also confirms the device is connected and in no error except Incompatible. Next it
 * sets the shared WaitingOn_Status under WaitingOn_Status_Lock, attaches its handlers, starts the
 * API call and polls the status until it leaves the waiting value or time runs out. Every return
 * after attaching detaches what is still attached, and only success resets the status to Idle.
 */
namespace OmniConfig.FormsMediumUI
{
    using OmniCommon;
    using OmniEngine;
    using TelbeRex.rest;
    using System;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Windows.Forms;

    internal partial class MediumMainForm : MainForm
    {
        // Methods

        private FirmwareEndpoint_Status Update_Omni()
        {
            // Flashes the main firmware in two watched phases: first until the status leaves
            // Omni_WaitingOnFirstFlag, then until it leaves Omni_WaitingOnSecondFlag. lockObject
            // keeps the exact object passed to Monitor.Enter so each finally exits that same
            // instance.
            object lockObject = null;
            // An unselected row skips the step and returns Updating, the same value a finished
            // update returns, so a skip reads as no error.
            if (!this.UpdateData.GetSelection(FW_ChartRow.Omni))
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni NOT updating");
                return FirmwareEndpoint_Status.Updating;
            }
            string updateFileName = this.UpdateData.GetUpdateFileName(FW_ChartRow.Omni);
            // Only string.Empty is rejected here; a null name would go on to DownloadFile.
            if (updateFileName == string.Empty)
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Error - Error_Omni_FailedGetFileName");
                return FirmwareEndpoint_Status.Error_Omni_FailedGetFileName;
            }
            // Item1 is a status text that must equal OK_TEXT and Item2 the file bytes, which must
            // be non-null. Either failing stops the step before the device is touched.
            Tuple<string, byte[]> download = this.omniAPI.DownloadFile(updateFileName, FileServerVersion.V3);
            if ((download.Item1 != OK_TEXT) || (download.Item2 == null))
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Error - Error_Omni_FailedDownload");
                return FirmwareEndpoint_Status.Error_Omni_FailedDownload;
            }
            // The MD5 of the exact downloaded bytes must match the expected hash held for the Omni
            // row, so a corrupted or wrong file never reaches the flashing call.
            if (!this.UpdateData.IsHashValid(FW_ChartRow.Omni, MD5.Create().ComputeHash(download.Item2)))
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Error - Error_Omni_FailedHashCheck");
                return FirmwareEndpoint_Status.Error_Omni_FailedHashCheck;
            }
            // One snapshot of the device state feeds both gates below.
            CompleteOmniData omniData = this.omniAPI.GetOmniData();
            if (!omniData.USBConnected)
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Error - Error_Omni_DeviceDisconnected");
                return FirmwareEndpoint_Status.Error_Omni_DeviceDisconnected;
            }
            // ErrorState 0 and Incompatible both pass, so a device flagged Incompatible can still
            // be flashed; any other error state stops the step.
            if ((omniData.ErrorState != 0) && (omniData.ErrorState != OmniErrors.Incompatible))
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Error - Error_Omni_DeviceInErrorState");
                return FirmwareEndpoint_Status.Error_Omni_DeviceInErrorState;
            }
            this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni - Enabling Monitoring");
            // The waiting value is stored before the handlers are attached and the update starts.
            // A status change raised early therefore cannot be overwritten by this assignment.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(lockObject = this.WaitingOn_Status_Lock, ref lockTaken);
                this.WaitingOn_Status = FirmwareEndpoint_Status.Omni_WaitingOnFirstFlag;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
            // Both handlers stay attached through phase one. From here on every exit must detach
            // whatever is still attached, and each return below does so.
            this.omniAPI.OmniInfoEvents += new Action<CompleteOmniData>(this.Update_Omni_HandleOmniInfoEvents);
            this.omniAPI.FirmwareDataEvents += new Action<string>(this.Update_Omni_HandleFirmwareNotification);
            this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni - Triggering asynchronous update");
            // Progress after this call is seen only through WaitingOn_Status, polled in the loops
            // below.
            this.omniAPI.UpdateOmniTivaFirmware(download.Item2);
            bool statusChanged = false;
            // i adds up the milliseconds slept, so the number of polls is Max divided by Interval
            // rounded up. With a max of 30000 and an interval of 500 that gives 60 polls of 500 ms
            // each. The interval must be positive for i to advance.
            for (int i = 0; i < this.Omni_Flag1_TimeoutMax; i += this.Omni_Flag1_TimeoutInterval)
            {
                // Reset before each Enter so the finally exits only a lock this pass actually
                // took.
                lockTaken = false;
                try
                {
                    Monitor.Enter(lockObject = this.WaitingOn_Status_Lock, ref lockTaken);
                    // The status is tested and switched on inside the lock, so it cannot change
                    // between the two, provided other writers also take WaitingOn_Status_Lock.
                    if (this.WaitingOn_Status != FirmwareEndpoint_Status.Omni_WaitingOnFirstFlag)
                    {
                        switch (this.WaitingOn_Status)
                        {
                            // A listed failure ends the update at once: both handlers are detached
                            // and the failure value is returned, while WaitingOn_Status itself is
                            // left as it was.
                            case FirmwareEndpoint_Status.Error_Omni_FailedInitializing:
                            case FirmwareEndpoint_Status.Error_Omni_FailedToStartInRuntimeMode:
                            case FirmwareEndpoint_Status.Error_Omni_FailedToSwitchToDFUMode:
                            case FirmwareEndpoint_Status.Error_Omni_FailedToSwitchToDFUModeCheck:
                            case FirmwareEndpoint_Status.Error_Omni_FailedToProgram:
                            case FirmwareEndpoint_Status.Error_Omni_FailedToResetOmni:
                            case FirmwareEndpoint_Status.Error_Omni_FailureUnknown:
                                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Error - " + this.WaitingOn_Status);
                                this.omniAPI.OmniInfoEvents -= new Action<CompleteOmniData>(this.Update_Omni_HandleOmniInfoEvents);
                                this.omniAPI.FirmwareDataEvents -= new Action<string>(this.Update_Omni_HandleFirmwareNotification);
                                return this.WaitingOn_Status;
                            // Any other value, not just Omni_WaitingOnSecondFlag, counts as
                            // leaving phase one.
                            default:
                                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni - Status changed from Omni_WaitingOnFirstFlag: " + this.WaitingOn_Status);
                                statusChanged = true;
                                break;
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(lockObject);
                    }
                }
                // The break inside the switch only leaves the switch, so the flag carries the
                // decision out to here to end the loop.
                if (statusChanged)
                {
                    break;
                }
                // Sleeping outside the lock lets other threads update the status meanwhile.
                Thread.Sleep(this.Omni_Flag1_TimeoutInterval);
            }
            // A loop that ran its full budget without seeing a change ends as a timeout.
            if (!statusChanged)
            {
                // Integer division turns the millisecond budget into whole seconds for the log;
                // for example 45500 becomes 45s.
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Error - Error_Omni_TimeoutOnFirstFlag (" + (this.Omni_Flag1_TimeoutMax / 0x3e8) + "s)");
                this.omniAPI.OmniInfoEvents -= new Action<CompleteOmniData>(this.Update_Omni_HandleOmniInfoEvents);
                this.omniAPI.FirmwareDataEvents -= new Action<string>(this.Update_Omni_HandleFirmwareNotification);
                return FirmwareEndpoint_Status.Error_Omni_TimeoutOnFirstFlag;
            }
            // Phase two keeps only OmniInfoEvents; the firmware-data handler is detached now that
            // phase one has passed.
            this.omniAPI.FirmwareDataEvents -= new Action<string>(this.Update_Omni_HandleFirmwareNotification);
            statusChanged = false;
            // If phase one ended on a value other than Omni_WaitingOnSecondFlag, this loop sees a
            // change on its first pass and ends without sleeping.
            for (int i = 0; i < this.Omni_Flag2_TimeoutMax; i += this.Omni_Flag2_TimeoutInterval)
            {
                lockTaken = false;
                try
                {
                    Monitor.Enter(lockObject = this.WaitingOn_Status_Lock, ref lockTaken);
                    if (this.WaitingOn_Status != FirmwareEndpoint_Status.Omni_WaitingOnSecondFlag)
                    {
                        switch (this.WaitingOn_Status)
                        {
                            case FirmwareEndpoint_Status.Error_Omni_FailedInitializing:
                            case FirmwareEndpoint_Status.Error_Omni_FailedToStartInRuntimeMode:
                            case FirmwareEndpoint_Status.Error_Omni_FailedToSwitchToDFUMode:
                            case FirmwareEndpoint_Status.Error_Omni_FailedToSwitchToDFUModeCheck:
                            case FirmwareEndpoint_Status.Error_Omni_FailedToProgram:
                            case FirmwareEndpoint_Status.Error_Omni_FailedToResetOmni:
                            case FirmwareEndpoint_Status.Error_Omni_FailureUnknown:
                            // Phase two also treats the RebootedToErrorState values as failures,
                            // whereas phase one would have accepted them as an ordinary change.
                            case FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_DetectComPort:
                            case FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_OpenComPort:
                            case FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_RadioComms:
                            case FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_RadioFWCheck:
                            case FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_TivaComms:
                            case FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_TivaFWCheck:
                                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Error - " + this.WaitingOn_Status);
                                // Only this handler is detached here because the firmware-data one
                                // was removed before the loop.
                                this.omniAPI.OmniInfoEvents -= new Action<CompleteOmniData>(this.Update_Omni_HandleOmniInfoEvents);
                                return this.WaitingOn_Status;
                            default:
                                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni - Status changed from Omni_WaitingOnSecondFlag: " + this.WaitingOn_Status);
                                statusChanged = true;
                                break;
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(lockObject);
                    }
                }
                if (statusChanged)
                {
                    break;
                }
                Thread.Sleep(this.Omni_Flag2_TimeoutInterval);
            }
            if (!statusChanged)
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Error - Error_Omni_TimeoutOnSecondFlag (" + (this.Omni_Flag2_TimeoutMax / 0x3e8) + "s)");
                this.omniAPI.OmniInfoEvents -= new Action<CompleteOmniData>(this.Update_Omni_HandleOmniInfoEvents);
                return FirmwareEndpoint_Status.Error_Omni_TimeoutOnSecondFlag;
            }
            // Success path: detach the remaining handler, then reset the shared status to Idle
            // under the lock so the next step starts from a known value.
            this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni - Update complete");
            this.omniAPI.OmniInfoEvents -= new Action<CompleteOmniData>(this.Update_Omni_HandleOmniInfoEvents);
            lockTaken = false;
            try
            {
                Monitor.Enter(lockObject = this.WaitingOn_Status_Lock, ref lockTaken);
                this.WaitingOn_Status = FirmwareEndpoint_Status.Idle;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
            // Updating is the no-error result here, as it is for a skipped step.
            return FirmwareEndpoint_Status.Updating;
        }

        /// <summary>
        /// Flashes radio firmware to radio 2. It uses the same gates as Update_Omni but only one
        /// watched phase, waiting for WaitingOn_Status to leave OmniRadio_Waiting with both
        /// handlers attached throughout.
        /// </summary>
        private FirmwareEndpoint_Status Update_OmniRadio()
        {
            object lockObject = null;
            if (!this.UpdateData.GetSelection(FW_ChartRow.OmniRadio))
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio NOT updating");
                return FirmwareEndpoint_Status.Updating;
            }
            // The delay runs only when the step is selected and comes before any other work; an
            // unselected step returns without waiting.
            Thread.Sleep(this.InterferenceDelay_Initial);
            string updateFileName = this.UpdateData.GetUpdateFileName(FW_ChartRow.OmniRadio);
            if (updateFileName == string.Empty)
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Error - Error_OmniRadio_FailedGetFileName");
                return FirmwareEndpoint_Status.Error_OmniRadio_FailedGetFileName;
            }
            Tuple<string, byte[]> download = this.omniAPI.DownloadFile(updateFileName, FileServerVersion.V3);
            if ((download.Item1 != OK_TEXT) || (download.Item2 == null))
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Error - Error_OmniRadio_FailedDownload");
                return FirmwareEndpoint_Status.Error_OmniRadio_FailedDownload;
            }
            // The downloaded bytes are checked against the OmniRadio row's expected hash, not the
            // Omni one.
            if (!this.UpdateData.IsHashValid(FW_ChartRow.OmniRadio, MD5.Create().ComputeHash(download.Item2)))
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Error - Error_OmniRadio_FailedHashCheck");
                return FirmwareEndpoint_Status.Error_OmniRadio_FailedHashCheck;
            }
            CompleteOmniData omniData = this.omniAPI.GetOmniData();
            if (!omniData.USBConnected)
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Error - Error_OmniRadio_DeviceDisconnected");
                return FirmwareEndpoint_Status.Error_OmniRadio_DeviceDisconnected;
            }
            // Same gate as the main firmware step: 0 and Incompatible pass, and any other error
            // state stops the step.
            if ((omniData.ErrorState != 0) && (omniData.ErrorState != OmniErrors.Incompatible))
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Error - Error_OmniRadio_DeviceInErrorState");
                return FirmwareEndpoint_Status.Error_OmniRadio_DeviceInErrorState;
            }
            this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio - Enabling Monitoring");
            bool lockTaken = false;
            try
            {
                Monitor.Enter(lockObject = this.WaitingOn_Status_Lock, ref lockTaken);
                // Set before the handlers are attached, for the same reason as in Update_Omni.
                this.WaitingOn_Status = FirmwareEndpoint_Status.OmniRadio_Waiting;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
            this.omniAPI.OmniInfoEvents += new Action<CompleteOmniData>(this.Update_OmniRadio_HandleOmniInfoEvents);
            this.omniAPI.FirmwareDataEvents += new Action<string>(this.Update_OmniRadio_HandleFirmwareNotification);
            this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio - Triggering asynchronous update");
            // The target radio is fixed at RadioNumber_2 for both firmware and settings in this
            // file.
            this.omniAPI.UpdateOmniRadioFirmware(download.Item2, RadioNumber.RadioNumber_2);
            bool statusChanged = false;
            // Same polling scheme as Update_Omni, driven by OmniRadio_TimeoutMax and
            // OmniRadio_TimeoutInterval.
            for (int i = 0; i < this.OmniRadio_TimeoutMax; i += this.OmniRadio_TimeoutInterval)
            {
                lockTaken = false;
                try
                {
                    Monitor.Enter(lockObject = this.WaitingOn_Status_Lock, ref lockTaken);
                    if (this.WaitingOn_Status != FirmwareEndpoint_Status.OmniRadio_Waiting)
                    {
                        switch (this.WaitingOn_Status)
                        {
                            // Only these OmniRadio failure values, including the reboot-to-error
                            // ones, end the step with an error; any other non-waiting value is
                            // taken as success.
                            case FirmwareEndpoint_Status.Error_OmniRadio_FailedToReadDataFromFile:
                            case FirmwareEndpoint_Status.Error_OmniRadio_FailedToReadFile:
                            case FirmwareEndpoint_Status.Error_OmniRadio_FailedToSendData:
                            case FirmwareEndpoint_Status.Error_OmniRadio_FailedToStartSendingData:
                            case FirmwareEndpoint_Status.Error_OmniRadio_TimeoutOnOmni:
                            case FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_DetectComPort:
                            case FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_OpenComPort:
                            case FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_RadioComms:
                            case FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_RadioFWCheck:
                            case FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_TivaComms:
                            case FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_TivaFWCheck:
                                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Error - " + this.WaitingOn_Status);
                                this.omniAPI.OmniInfoEvents -= new Action<CompleteOmniData>(this.Update_OmniRadio_HandleOmniInfoEvents);
                                this.omniAPI.FirmwareDataEvents -= new Action<string>(this.Update_OmniRadio_HandleFirmwareNotification);
                                return this.WaitingOn_Status;
                            default:
                                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio - Status changed from OmniRadio_Waiting: " + this.WaitingOn_Status);
                                statusChanged = true;
                                break;
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(lockObject);
                    }
                }
                if (statusChanged)
                {
                    break;
                }
                Thread.Sleep(this.OmniRadio_TimeoutInterval);
            }
            if (!statusChanged)
            {
                // The timeout message divides the budget by 1000 with integer division, as in the
                // Omni step.
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Error - Error_OmniRadio_Timeout (" + (this.OmniRadio_TimeoutMax / 0x3e8) + "s)");
                this.omniAPI.OmniInfoEvents -= new Action<CompleteOmniData>(this.Update_OmniRadio_HandleOmniInfoEvents);
                this.omniAPI.FirmwareDataEvents -= new Action<string>(this.Update_OmniRadio_HandleFirmwareNotification);
                return FirmwareEndpoint_Status.Error_OmniRadio_Timeout;
            }
            // Both handlers are detached on success here, since neither was removed earlier,
            // unlike Update_Omni.
            this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio - Update complete");
            this.omniAPI.OmniInfoEvents -= new Action<CompleteOmniData>(this.Update_OmniRadio_HandleOmniInfoEvents);
            this.omniAPI.FirmwareDataEvents -= new Action<string>(this.Update_OmniRadio_HandleFirmwareNotification);
            lockTaken = false;
            try
            {
                Monitor.Enter(lockObject = this.WaitingOn_Status_Lock, ref lockTaken);
                this.WaitingOn_Status = FirmwareEndpoint_Status.Idle;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
            return FirmwareEndpoint_Status.Updating;
        }

        /// <summary>
        /// Pushes radio settings to radio 2. There is no file or hash, so the payload gate is only
        /// that the row yields settings, and only OmniInfoEvents is watched.
        /// </summary>
        private FirmwareEndpoint_Status Update_OmniRadioSettings()
        {
            object lockObject = null;
            if (!this.UpdateData.GetSelection(FW_ChartRow.OmniRadioSettings))
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Settings NOT updating");
                return FirmwareEndpoint_Status.Updating;
            }
            // As in the radio firmware step, the delay applies only once the row is selected.
            Thread.Sleep(this.InterferenceDelay_Initial);
            RaftUnivProtocolConfigurationChangeMost radioParameters = this.UpdateData.GetRadioParameters(FW_ChartRow.OmniRadioSettings);
            // A null settings object means there is nothing to send and ends the step before the
            // device is checked.
            if (radioParameters == null)
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Settings Error - Error_OmniRadioSettings_FailedGetSettings");
                return FirmwareEndpoint_Status.Error_OmniRadioSettings_FailedGetSettings;
            }
            CompleteOmniData omniData = this.omniAPI.GetOmniData();
            if (!omniData.USBConnected)
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Settings Error - Error_OmniRadioSettings_DeviceDisconnected");
                return FirmwareEndpoint_Status.Error_OmniRadioSettings_DeviceDisconnected;
            }
            // The device gate matches the firmware steps: 0 and Incompatible pass.
            if ((omniData.ErrorState != 0) && (omniData.ErrorState != OmniErrors.Incompatible))
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Settings Error - Error_OmniRadioSettings_DeviceInErrorState");
                return FirmwareEndpoint_Status.Error_OmniRadioSettings_DeviceInErrorState;
            }
            this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Settings - Enabling Monitoring");
            bool lockTaken = false;
            try
            {
                Monitor.Enter(lockObject = this.WaitingOn_Status_Lock, ref lockTaken);
                this.WaitingOn_Status = FirmwareEndpoint_Status.OmniRadioSettings_Waiting;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
            // No firmware-data handler is attached here, so each exit below detaches only this
            // one.
            this.omniAPI.OmniInfoEvents += new Action<CompleteOmniData>(this.Update_OmniRadioSettings_HandleOmniInfoEvents);
            this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Settings - Triggering asynchronous update");
            this.omniAPI.SetOmniRadioSettings(radioParameters, RadioNumber.RadioNumber_2);
            bool statusChanged = false;
            // Polls every OmniRadioSettings_TimeoutInterval ms until OmniRadioSettings_TimeoutMax
            // ms have been counted.
            for (int i = 0; i < this.OmniRadioSettings_TimeoutMax; i += this.OmniRadioSettings_TimeoutInterval)
            {
                lockTaken = false;
                try
                {
                    Monitor.Enter(lockObject = this.WaitingOn_Status_Lock, ref lockTaken);
                    if (this.WaitingOn_Status != FirmwareEndpoint_Status.OmniRadioSettings_Waiting)
                    {
                        switch (this.WaitingOn_Status)
                        {
                            // Only the six reboot-to-error values count as failure. Any value
                            // other than OmniRadioSettings_Waiting that is not in this list is
                            // taken as completion.
                            case FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_DetectComPort:
                            case FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_OpenComPort:
                            case FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_RadioComms:
                            case FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_RadioFWCheck:
                            case FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_TivaComms:
                            case FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_TivaFWCheck:
                                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Settings Error - " + this.WaitingOn_Status);
                                this.omniAPI.OmniInfoEvents -= new Action<CompleteOmniData>(this.Update_OmniRadioSettings_HandleOmniInfoEvents);
                                return this.WaitingOn_Status;
                            default:
                                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Settings - Status changed from OmniRadioSettings_Waiting: " + this.WaitingOn_Status);
                                statusChanged = true;
                                break;
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(lockObject);
                    }
                }
                if (statusChanged)
                {
                    break;
                }
                Thread.Sleep(this.OmniRadioSettings_TimeoutInterval);
            }
            // Running out of polls without a change returns the settings timeout, and the status
            // is left at the waiting value.
            if (!statusChanged)
            {
                this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Settings Error - Error_OmniRadioSettings_Timeout (" + (this.OmniRadioSettings_TimeoutMax / 0x3e8) + "s)");
                this.omniAPI.OmniInfoEvents -= new Action<CompleteOmniData>(this.Update_OmniRadioSettings_HandleOmniInfoEvents);
                return FirmwareEndpoint_Status.Error_OmniRadioSettings_Timeout;
            }
            // Success path detaches the handler and resets the shared status to Idle under the
            // lock before returning the no-error value.
            this.omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Radio Settings - Update complete");
            this.omniAPI.OmniInfoEvents -= new Action<CompleteOmniData>(this.Update_OmniRadioSettings_HandleOmniInfoEvents);
            lockTaken = false;
            try
            {
                Monitor.Enter(lockObject = this.WaitingOn_Status_Lock, ref lockTaken);
                this.WaitingOn_Status = FirmwareEndpoint_Status.Idle;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
            return FirmwareEndpoint_Status.Updating;
        }
    }
}
