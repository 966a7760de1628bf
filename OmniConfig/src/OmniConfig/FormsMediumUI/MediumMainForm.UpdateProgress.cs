/*
 * Tracks the progress of automatic firmware and radio-settings updates by turning device reports
 * into values of the shared WaitingOn_Status field. For each target (Omni, OmniRadio,
 * OmniRadioSettings, Pod1, Pod1RadioSettings, Pod2, Pod2RadioSettings), a Handle method runs on
 * the caller's thread, takes a snapshot of the device data or the notification text, and starts a
 * fresh BackgroundWorker. That worker's DoWork method maps the snapshot to a status. Every write
 * to WaitingOn_Status happens inside WaitingOn_Status_Lock, and the firmware connection handlers
 * act only while the status is the waiting value for their own target. A separate lock,
 * UpdateStatusLock, guards updateStatus, and the popup form is updated through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OmniEngine;
using OmniCommon;
using System.ComponentModel;
using System.Threading;

namespace OmniConfig.FormsMediumUI
{
    internal partial class MediumMainForm : MainForm
    {
        //AutomaticFirmwareUpdateForm control functions
        private void UpdateDeviceInPopup(FW_ChartRow device)
        {
            // Invoke runs SetMessageText on the popup's UI thread and blocks the caller until it
            // has run, so this can be called from worker threads. When no popup exists, the call
            // does nothing.
            if (AutomaticFirmwareUpdateForm != null) AutomaticFirmwareUpdateForm.Invoke(new Action(() => AutomaticFirmwareUpdateForm.SetMessageText(device)));
        }

        /// <summary>
        /// Records the overall automatic update status. Taking UpdateStatusLock keeps this write
        /// from interleaving with other threads that take the same lock.
        /// </summary>
        private void ChangeAutomaticUpdateStatus(FirmwareEndpoint_Status status)
        {
            lock (UpdateStatusLock)
            {
                updateStatus = status;
            }
        }

        /// <summary>
        /// Returns true only while status is Updating. Any other value, including Idle and every
        /// error, is stored through ChangeAutomaticUpdateStatus and reported as false.
        /// </summary>
        private bool VerifyStatus(FirmwareEndpoint_Status status)
        {
            if (status == FirmwareEndpoint_Status.Updating)
            {
                return true;
            }
            else
            {
                ChangeAutomaticUpdateStatus(status);
                return false;
            }
        }




        //Omni Firmware Update Code
        private void Update_Omni_HandleOmniInfoEvents(CompleteOmniData omniInfo)
        {
            // A null argument is replaced by a fresh read from omniAPI.GetOmniData, so the worker
            // gets the latest data known when the event fired.
            CompleteOmniData tmp = omniInfo == null ? omniAPI.GetOmniData() : omniInfo;

            // Each event gets its own worker, which keeps the sleep and lock waits off the calling
            // thread. Two events can therefore be processed at once and finish in either order;
            // the lock makes each update atomic but does not order them.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Update_Omni_ProcessOmniConnectionEvent);
            worker.RunWorkerAsync(tmp);
        }

        /// <summary>
        /// Settles the Omni firmware wait. While WaitingOn_Status is Omni_WaitingOnFirstFlag or
        /// Omni_WaitingOnSecondFlag, a healthy report with USB connected ends the wait as Idle, and
        /// each listed error state becomes the matching Error_Omni_RebootedToErrorState value.
        /// </summary>
        private void Update_Omni_ProcessOmniConnectionEvent(object sender, DoWorkEventArgs e)
        {
            // The delay runs before the snapshot is examined, but the snapshot itself was taken
            // when the event fired. The decision therefore reflects the device state at event
            // time, not after the delay.
            Thread.Sleep(InterferenceDelay_Ending);
            CompleteOmniData tmp = (CompleteOmniData)e.Argument;
            // Null data is ignored and leaves the status unchanged.
            if (tmp != null)
            {
                lock (WaitingOn_Status_Lock)
                {
                    // The check and the assignment sit inside one lock, so no other worker can
                    // move the status between them. Outside the two Omni wait states, the report
                    // is discarded.
                    if(WaitingOn_Status == FirmwareEndpoint_Status.Omni_WaitingOnFirstFlag || WaitingOn_Status == FirmwareEndpoint_Status.Omni_WaitingOnSecondFlag)
                    {
                        switch (tmp.ErrorState)
                        {
                            case OmniErrors.OK:
                            case OmniErrors.Incompatible:
                                // OK and Incompatible both count as a successful reboot, but only
                                // once USB is reported connected; otherwise the wait continues
                                // until a later event. Example: OK with USBConnected false leaves
                                // Omni_WaitingOnSecondFlag in place.
                                if (tmp.USBConnected) WaitingOn_Status = FirmwareEndpoint_Status.Idle;
                                break;

                            // Each connection-failure state maps to its own Omni error status.
                            // Error states not listed here, such as RadioStuckInBootLoader, leave
                            // the status unchanged.
                            case OmniErrors.FailedDetectComPort:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_DetectComPort;
                                break;

                            case OmniErrors.FailedOpenComPort:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_OpenComPort;                                
                                break;

                            case OmniErrors.FailedRadioCommunication:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_RadioComms;
                                break;

                            case OmniErrors.FailedRadioFirmwareCheck:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_RadioFWCheck;
                                break;

                            case OmniErrors.FailedTivaCommunication:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_TivaComms;
                                break;

                            case OmniErrors.FailedTivaFirmwareCheck:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_RebootedToErrorState_TivaFWCheck;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the raw notification text to a new worker, so parsing and locking happen off the
        /// calling thread.
        /// </summary>
        private void Update_Omni_HandleFirmwareNotification(String message)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Update_Omni_ProcessFirmwareNotificationEvent);
            worker.RunWorkerAsync(message);
        }

        /// <summary>
        /// Turns Tiva notifications into Omni statuses. Any text with the TivaError. prefix becomes
        /// an error status whatever the current wait state is, and only the exact completion
        /// message advances the first flag.
        /// </summary>
        private void Update_Omni_ProcessFirmwareNotificationEvent(object sender, DoWorkEventArgs e)
        {
            String tmp = (String)e.Argument;
            if (tmp.StartsWith("TivaError."))
            {
                // Strips the prefix so the switch compares only the error text. Example:
                // TivaError.Failed to upgrade Tiva loses its first ten characters, becomes Failed
                // to upgrade Tiva, and maps to Error_Omni_FailedToProgram.
                String message = tmp.Substring("TivaError.".Length);
                
                lock(WaitingOn_Status_Lock)
                {
                    // Matching is exact and case-sensitive. A suffix that differs in any
                    // character, including trailing spaces, falls to the default and becomes
                    // Error_Omni_FailureUnknown.
                    switch (message)
                    {
                        case "Failed to initialize":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_FailedInitializing;
                            break;
                        case "Omni did not start in runtime mode":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_FailedToStartInRuntimeMode;
                            break;
                        case "Failed to switch to DFU mode":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_FailedToSwitchToDFUMode;
                            break;
                        case "Check Failed. Failed to switch to DFU mode":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_FailedToSwitchToDFUModeCheck;
                            break;
                        case "Failed to upgrade Tiva":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_FailedToProgram;
                            break;
                        case "Failed to reset the omni. Please manually reset the omni.":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_FailedToResetOmni;
                            break;
                        default:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Omni_FailureUnknown;
                            break;
                    }
                }
            }
            else if(tmp == "Tiva Firmware Update Complete")
            {
                lock (WaitingOn_Status_Lock)
                {
                    // Completion moves Omni_WaitingOnFirstFlag to Omni_WaitingOnSecondFlag and
                    // nothing else. In any other state, including the second flag, the message is
                    // ignored, so a repeated completion notice cannot skip a stage. The wait then
                    // ends as Idle in the connection handler.
                    if (WaitingOn_Status == FirmwareEndpoint_Status.Omni_WaitingOnFirstFlag) WaitingOn_Status = FirmwareEndpoint_Status.Omni_WaitingOnSecondFlag;
                }
            }
        }

        //OmniRadio Firmware Update Code
        private void Update_OmniRadio_HandleOmniInfoEvents(CompleteOmniData omniInfo)
        {
            // Same snapshot rule as the Omni handler: a null argument triggers a fresh GetOmniData
            // read before the worker starts.
            CompleteOmniData tmp = omniInfo == null ? omniAPI.GetOmniData() : omniInfo;

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Update_OmniRadio_ProcessOmniConnectionEvent);
            worker.RunWorkerAsync(tmp);
        }

        /// <summary>
        /// Settles the OmniRadio firmware wait with the same rules as the Omni handler. It acts
        /// only while WaitingOn_Status is OmniRadio_Waiting and writes the Error_OmniRadio
        /// variants.
        /// </summary>
        private void Update_OmniRadio_ProcessOmniConnectionEvent(object sender, DoWorkEventArgs e)
        {
            // As in the Omni path, the delay comes before evaluating data that was captured before
            // it.
            Thread.Sleep(InterferenceDelay_Ending);
            CompleteOmniData tmp = (CompleteOmniData)e.Argument;
            if (tmp != null)
            {
                lock (WaitingOn_Status_Lock)
                {
                    if (WaitingOn_Status == FirmwareEndpoint_Status.OmniRadio_Waiting)
                    {
                        switch (tmp.ErrorState)
                        {
                            case OmniErrors.OK:
                            case OmniErrors.Incompatible:
                                // A healthy report ends the wait only when USB is connected.
                                if (tmp.USBConnected) WaitingOn_Status = FirmwareEndpoint_Status.Idle;
                                break;

                            // Error states not listed here leave OmniRadio_Waiting unchanged until
                            // a later report.
                            case OmniErrors.FailedDetectComPort:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_DetectComPort;
                                break;

                            case OmniErrors.FailedOpenComPort:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_OpenComPort;
                                break;

                            case OmniErrors.FailedRadioCommunication:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_RadioComms;
                                break;

                            case OmniErrors.FailedRadioFirmwareCheck:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_RadioFWCheck;
                                break;

                            case OmniErrors.FailedTivaCommunication:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_TivaComms;
                                break;

                            case OmniErrors.FailedTivaFirmwareCheck:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadio_RebootedToErrorState_TivaFWCheck;
                                break;
                        }
                    }
                }
            }
        }

        private void Update_OmniRadio_HandleFirmwareNotification(String message)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Update_OmniRadio_ProcessFirmwareNotificationEvent);
            worker.RunWorkerAsync(message);
        }

        /// <summary>
        /// Maps radio failure notifications to OmniRadio errors by comparing the whole text, prefix
        /// included. Unlike the Tiva path there is no default, so an unrecognised Radio.Failure
        /// text, or any text without that prefix, leaves the status unchanged.
        /// </summary>
        private void Update_OmniRadio_ProcessFirmwareNotificationEvent(object sender, DoWorkEventArgs e)
        {
            String tmp = (String)e.Argument;
            // These failures apply whatever the current status is, so they can overwrite an
            // unrelated wait or an earlier error.
            if (tmp.StartsWith("Radio.Failure"))
            {
                lock (WaitingOn_Status_Lock)
                {
                    // Example: Radio.Failure;SendData matches its case and sets
                    // Error_OmniRadio_FailedToSendData. Radio.Failure;Other matches nothing, and
                    // the status stays as it was.
                    switch(tmp)
                    {
                        case "Radio.Failure;ReadDataFromFile":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadio_FailedToReadDataFromFile;
                            break;

                        case "Radio.Failure;ReadFile":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadio_FailedToReadFile;
                            break;

                        case "Radio.Failure;SendData":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadio_FailedToSendData;
                            break;

                        case "Radio.Failure;StartSendingData":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadio_FailedToStartSendingData;
                            break;

                        case "Radio.Failure;TimeoutOnOmni":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadio_TimeoutOnOmni;
                            break;
                    }
                }
            }
        }

        //OmniRadioSettings Update Code
        private void Update_OmniRadioSettings_HandleOmniInfoEvents(CompleteOmniData omniInfo)
        {
            // The snapshot is taken on the calling thread, as in the other Omni handlers.
            CompleteOmniData tmp = omniInfo == null ? omniAPI.GetOmniData() : omniInfo;

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Update_OmniRadioSettings_ProcessOmniConnectionEvent);
            worker.RunWorkerAsync(tmp);
        }
        /// <summary>
        /// Settles a radio-settings update. Unlike the firmware handlers, it neither waits
        /// InterferenceDelay_Ending nor checks the current status, so any report with USB connected
        /// overwrites WaitingOn_Status, whatever wait is in progress.
        /// </summary>
        private void Update_OmniRadioSettings_ProcessOmniConnectionEvent(object sender, DoWorkEventArgs e)
        {
            CompleteOmniData tmp = (CompleteOmniData)e.Argument;
            // Reports without USB connected are ignored entirely, so an error state seen while
            // disconnected is not recorded.
            if (tmp != null && tmp.USBConnected)
            {
                lock (WaitingOn_Status_Lock)
                {
                    // OK and Incompatible become Idle, each listed error becomes its
                    // OmniRadioSettings variant, and any error state not listed leaves the status
                    // unchanged.
                    switch (tmp.ErrorState)
                    {
                        case OmniErrors.OK:
                        case OmniErrors.Incompatible:
                            if (tmp.USBConnected) WaitingOn_Status = FirmwareEndpoint_Status.Idle;
                            break;

                        case OmniErrors.FailedDetectComPort:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_DetectComPort;
                            break;

                        case OmniErrors.FailedOpenComPort:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_OpenComPort;
                            break;

                        case OmniErrors.FailedRadioCommunication:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_RadioComms;
                            break;

                        case OmniErrors.FailedRadioFirmwareCheck:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_RadioFWCheck;
                            break;

                        case OmniErrors.FailedTivaCommunication:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_TivaComms;
                            break;

                        case OmniErrors.FailedTivaFirmwareCheck:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_OmniRadioSettings_RebootedToErrorState_TivaFWCheck;
                            break;
                    }
                }
            }
        }


        //Pod1 Firmware Update Code
        private void Update_Pod1_HandlePodInfoEvents(List<CompletePodData> podInfo)
        {
            // The wired pod list is read here on the calling thread and passed to the worker. The
            // processing method then picks pod 1 out of it by COM port.
            List<CompletePodData> tmp = omniAPI.GetWiredPodData();

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Update_Pod1_ProcessPodConnectionEvent);
            worker.RunWorkerAsync(tmp);
        }

        /// <summary>
        /// Settles the Pod1 firmware wait. After the delay, it finds the pod whose ComPort equals
        /// UpdateData.GetPodComPort(1) and, only while WaitingOn_Status is Pod1_Waiting, maps that
        /// pod's error state.
        /// </summary>
        private void Update_Pod1_ProcessPodConnectionEvent(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(InterferenceDelay_Ending);
            List<CompletePodData> tmp = (List<CompletePodData>)e.Argument;
            // The COM port is read after the sleep, while the pod list was captured before it.
            String comPort = UpdateData.GetPodComPort(1);
            // Find returns default(CompletePodData) when no pod in the list is on that port, and
            // the next check treats that as no report. In that case the status stays as it was.
            CompletePodData tmpPod = tmp.Find(x => x.ComPort == comPort);
            if (tmpPod != default(CompletePodData))
            {
                lock (WaitingOn_Status_Lock)
                {
                    if (WaitingOn_Status == FirmwareEndpoint_Status.Pod1_Waiting)
                    {
                        switch (tmpPod.ErrorState)
                        {
                            case OmniErrors.OK:
                            case OmniErrors.Incompatible:
                                // Unlike the Omni paths, a pod in the OK or Incompatible state
                                // ends the wait without any USB check. The only condition is that
                                // it was found in the wired list on the expected port.
                                WaitingOn_Status = FirmwareEndpoint_Status.Idle;
                                break;

                            case OmniErrors.FailedDetectComPort:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_DetectComPort;
                                break;

                            case OmniErrors.FailedOpenComPort:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_OpenComPort;
                                break;

                            case OmniErrors.FailedRadioCommunication:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_RadioComms;
                                break;

                            case OmniErrors.FailedRadioFirmwareCheck:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_RadioFWCheck;
                                break;

                            case OmniErrors.FailedTivaCommunication:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_TivaComms;
                                break;

                            case OmniErrors.FailedTivaFirmwareCheck:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_TivaFWCheck;
                                break;

                            // Pods also map RadioStuckInBootLoader, which the Omni paths leave
                            // unhandled.
                            case OmniErrors.RadioStuckInBootLoader:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_RadioStuckInBootLoader;
                                break;
                        }
                    }
                }
            }
        }

        private void Update_Pod1_HandleFirmwareNotification(String message)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Update_Pod1_ProcessFirmwareNotificationEvent);
            worker.RunWorkerAsync(message);
        }

        /// <summary>
        /// Maps pod failure notifications to Pod1 errors whatever the current status is. Texts
        /// without the Pod.Failure prefix are ignored.
        /// </summary>
        private void Update_Pod1_ProcessFirmwareNotificationEvent(object sender, DoWorkEventArgs e)
        {
            String tmp = (String)e.Argument;
            // The resetting prefix is tested first because it also starts with Pod.Failure. Any
            // text beginning Pod.Failure;Resetting, with or without more after it, becomes
            // Error_Pod1_FailedToReset; reversing the checks would send it to the switch and its
            // default.
            if (tmp.StartsWith("Pod.Failure;Resetting"))
            {
                lock(WaitingOn_Status_Lock)
                {
                    WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_FailedToReset;
                }
            }
            else if (tmp.StartsWith("Pod.Failure"))
            {
                lock (WaitingOn_Status_Lock)
                {
                    // Other texts are matched whole, and anything unmatched becomes
                    // Error_Pod1_FailureUnknown. Example: Pod.Failure;ReadFile sets
                    // Error_Pod1_FailedToReadFile, while Pod.Failure;ReadFile2 sets the unknown
                    // error.
                    switch(tmp)
                    {
                        case "Pod.Failure;EnterBootloaderMode":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_FailedToEnterBootloaderMode;
                            break;
                        case "Pod.Failure;ReadDataFromFile":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_FailedToReadDataFromFile;
                            break;
                        case "Pod.Failure;SendData":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_FailedToSendData;
                            break;

                        case "Pod.Failure;EnteringBootloaderMode":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_FailedEnteringBootloaderMode;
                            break;
                        case "Pod.Failure;InBootloaderMode":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_FailedInBootloaderMode;
                            break;
                        case "Pod.Failure;LeavingBootloaderMode":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_FailedLeavingBootloaderMode;
                            break;
                        case "Pod.Failure;ReadFile":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_FailedToReadFile;
                            break;
                        default:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1_FailureUnknown;
                            break;
                    }
                }
            }
        }

        //Pod1RadioSettings Update Code
        private void Update_Pod1RadioSettings_HandlePodInfoEvents(List<CompletePodData> podInfo)
        {
            // Takes the same wired-list snapshot as the Pod1 firmware handler.
            List<CompletePodData> tmp = omniAPI.GetWiredPodData();

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Update_Pod1RadioSettings_ProcessPodConnectionEvent);
            worker.RunWorkerAsync(tmp);
        }

        /// <summary>
        /// Settles a Pod1 radio-settings update, with no delay and no wait-state check. Any report
        /// for the pod on UpdateData.GetPodComPort(1) overwrites WaitingOn_Status: OK and
        /// Incompatible become Idle, and each listed error becomes its Pod1RadioSettings variant.
        /// </summary>
        private void Update_Pod1RadioSettings_ProcessPodConnectionEvent(object sender, DoWorkEventArgs e)
        {
            List<CompletePodData> tmp = (List<CompletePodData>)e.Argument;
            String comPort = UpdateData.GetPodComPort(1);
            // If no pod matches the port, the status stays unchanged.
            CompletePodData tmpPod = tmp.Find(x => x.ComPort == comPort);
            if (tmpPod != default(CompletePodData))
            {
                lock (WaitingOn_Status_Lock)
                {
                    // Error states not listed in this switch leave the status unchanged.
                    switch (tmpPod.ErrorState)
                    {
                        case OmniErrors.OK:
                        case OmniErrors.Incompatible:
                            WaitingOn_Status = FirmwareEndpoint_Status.Idle;
                            break;

                        case OmniErrors.FailedDetectComPort:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_DetectComPort;
                            break;

                        case OmniErrors.FailedOpenComPort:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_OpenComPort;
                            break;

                        case OmniErrors.FailedRadioCommunication:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_RadioComms;
                            break;

                        case OmniErrors.FailedRadioFirmwareCheck:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_RadioFWCheck;
                            break;

                        case OmniErrors.FailedTivaCommunication:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_TivaComms;
                            break;

                        case OmniErrors.FailedTivaFirmwareCheck:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_TivaFWCheck;
                            break;

                        case OmniErrors.RadioStuckInBootLoader:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_RadioStuckInBootLoader;
                            break;
                    }
                }
            }
        }

        //Pod2 Firmware Update Code
        private void Update_Pod2_HandlePodInfoEvents(List<CompletePodData> podInfo)
        {
            // Pod2 uses the same snapshot flow as Pod1.
            List<CompletePodData> tmp = omniAPI.GetWiredPodData();

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Update_Pod2_ProcessPodConnectionEvent);
            worker.RunWorkerAsync(tmp);
        }

        /// <summary>
        /// Mirrors the Pod1 firmware handler for the pod on UpdateData.GetPodComPort(2). It acts
        /// only while WaitingOn_Status is Pod2_Waiting and writes Error_Pod2 values.
        /// </summary>
        private void Update_Pod2_ProcessPodConnectionEvent(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(InterferenceDelay_Ending);
            List<CompletePodData> tmp = (List<CompletePodData>)e.Argument;
            String comPort = UpdateData.GetPodComPort(2);
            CompletePodData tmpPod = tmp.Find(x => x.ComPort == comPort);
            // A missing pod or a different wait state leaves the status unchanged.
            if (tmpPod != default(CompletePodData))
            {
                lock (WaitingOn_Status_Lock)
                {
                    if (WaitingOn_Status == FirmwareEndpoint_Status.Pod2_Waiting)
                    {
                        switch (tmpPod.ErrorState)
                        {
                            case OmniErrors.OK:
                            case OmniErrors.Incompatible:
                                WaitingOn_Status = FirmwareEndpoint_Status.Idle;
                                break;

                            case OmniErrors.FailedDetectComPort:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_DetectComPort;
                                break;

                            case OmniErrors.FailedOpenComPort:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_OpenComPort;
                                break;

                            case OmniErrors.FailedRadioCommunication:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_RadioComms;
                                break;

                            case OmniErrors.FailedRadioFirmwareCheck:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_RadioFWCheck;
                                break;

                            case OmniErrors.FailedTivaCommunication:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_TivaComms;
                                break;

                            case OmniErrors.FailedTivaFirmwareCheck:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_TivaFWCheck;
                                break;

                            case OmniErrors.RadioStuckInBootLoader:
                                WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_RadioStuckInBootLoader;
                                break;
                        }
                    }
                }
            }
        }

        private void Update_Pod2_HandleFirmwareNotification(String message)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Update_Pod2_ProcessFirmwareNotificationEvent);
            worker.RunWorkerAsync(message);
        }

        /// <summary>
        /// Uses the same texts and mapping as the Pod1 handler, so whether Error_Pod1 or Error_Pod2
        /// values are written depends only on which handler received the notification.
        /// </summary>
        private void Update_Pod2_ProcessFirmwareNotificationEvent(object sender, DoWorkEventArgs e)
        {
            String tmp = (String)e.Argument;
            // Tested before the general prefix for the same reason as in the Pod1 handler: the
            // general check would also catch this text.
            if (tmp.StartsWith("Pod.Failure;Resetting"))
            {
                lock (WaitingOn_Status_Lock)
                {
                    WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_FailedToReset;
                }
            }
            else if (tmp.StartsWith("Pod.Failure"))
            {
                lock (WaitingOn_Status_Lock)
                {
                    switch (tmp)
                    {
                        case "Pod.Failure;EnterBootloaderMode":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_FailedToEnterBootloaderMode;
                            break;
                        case "Pod.Failure;ReadDataFromFile":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_FailedToReadDataFromFile;
                            break;
                        case "Pod.Failure;SendData":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_FailedToSendData;
                            break;

                        case "Pod.Failure;EnteringBootloaderMode":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_FailedEnteringBootloaderMode;
                            break;
                        case "Pod.Failure;InBootloaderMode":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_FailedInBootloaderMode;
                            break;
                        case "Pod.Failure;LeavingBootloaderMode":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_FailedLeavingBootloaderMode;
                            break;
                        case "Pod.Failure;ReadFile":
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_FailedToReadFile;
                            break;
                        default:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2_FailureUnknown;
                            break;
                    }
                }
            }
        }

        //Pod2RadioSettings Update Code
        private void Update_Pod2RadioSettings_HandlePodInfoEvents(List<CompletePodData> podInfo)
        {
            // Captures the wired pod list for the Pod2 radio-settings worker, as the Pod1
            // radio-settings handler does.
            List<CompletePodData> tmp = omniAPI.GetWiredPodData();

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Update_Pod2RadioSettings_ProcessPodConnectionEvent);
            worker.RunWorkerAsync(tmp);
        }
    }
}
