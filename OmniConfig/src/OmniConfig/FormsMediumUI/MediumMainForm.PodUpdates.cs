/*
 * Runs the web update steps for two wired pods: a firmware flash and a radio settings change for
 * each, with every step in its own method returning a FirmwareEndpoint_Status. Each method checks
 * its chart row selection, sleeps, gathers its payload and resolves the pod's COM port, then
 * confirms that GetWiredPodData lists the pod in the OK or Incompatible state. It then stores a
 * waiting value in the shared WaitingOn_Status under WaitingOn_Status_Lock, subscribes handlers,
 * starts the asynchronous operation and polls that status until other code changes it or the
 * timeout passes. Updating is returned both when a step is skipped and when it completes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SharpDX.DirectInput;
using OmniEngine;
using OmniHid;
using System.Threading;
using TelbeRex;
using System.Security.Cryptography;
using OmniCommon;
using TelbeRex.rest;

namespace OmniConfig.FormsMediumUI
{
    partial class MediumMainForm : MainForm
    {
        /// <summary>
        /// Flashes pod 1 with downloaded firmware and blocks the calling thread until the status
        /// moves off Pod1_Waiting or Pod1_TimeoutMax is reached. Any return other than Updating is
        /// an Error_Pod1 value naming the stage that stopped the step.
        /// </summary>
        private FirmwareEndpoint_Status Update_Pod1()
        {
            // An unselected row is not treated as a failure. Updating is returned, so the caller
            // sees the same value it gets after a completed step.
            if (UpdateData.GetSelection(FW_ChartRow.Pod1) == false)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 NOT updating");
                return FirmwareEndpoint_Status.Updating;
            }

            // The delay runs only for selected rows, so a skipped step returns without waiting.
            Thread.Sleep(InterferenceDelay_Initial);

            string fw_file = UpdateData.GetUpdateFileName(FW_ChartRow.Pod1);
            // An empty name is the failure signal for this stage, and it stops the step before any
            // download starts.
            if (fw_file == string.Empty)
            {   // Fail
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Error - " + FirmwareEndpoint_Status.Error_Pod1_FailedGetFileName.ToString());
                return FirmwareEndpoint_Status.Error_Pod1_FailedGetFileName;
            }

            // The result is a pair: Item1 is a status text that must equal "OK", and Item2 holds
            // the file bytes. Both are tested, so a non-OK status or missing bytes each count as a
            // failed download.
            var file_dl = omniAPI.DownloadFile(fw_file, FileServerVersion.V2);
            if ((file_dl.Item1 != "OK") || (file_dl.Item2 == null))
            { // Fail
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Error - " + FirmwareEndpoint_Status.Error_Pod1_FailedDownload.ToString());
                return FirmwareEndpoint_Status.Error_Pod1_FailedDownload;
            }

            // The MD5 digest of the downloaded bytes is checked against the Pod1 row, so the
            // content is validated before anything is sent to the device.
            var rslt = UpdateData.IsHashValid(FW_ChartRow.Pod1, MD5.Create().ComputeHash(file_dl.Item2));
            if (rslt == false)
            {   // Fail
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Error - " + FirmwareEndpoint_Status.Error_Pod1_FailedHashCheck.ToString());
                return FirmwareEndpoint_Status.Error_Pod1_FailedHashCheck;
            }

            // The pod number, not the chart row, selects the port: 1 here and 2 in the Pod 2
            // methods.
            string com_port = UpdateData.GetPodComPort(1);
            if (com_port == string.Empty)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Error - " + FirmwareEndpoint_Status.Error_Pod1_FailedGetComPort.ToString());
                return FirmwareEndpoint_Status.Error_Pod1_FailedGetComPort;
            }

            // A fresh snapshot of the wired pods confirms that the port still belongs to a
            // connected pod. List.Find returns null when no entry has this ComPort, and that case
            // becomes DeviceDisconnected.
            List<CompletePodData> pod_data = omniAPI.GetWiredPodData();
            CompletePodData chk_pod = pod_data.Find(x => x.ComPort == com_port);
            if (chk_pod == null)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Error - " + FirmwareEndpoint_Status.Error_Pod1_DeviceDisconnected.ToString());
                return FirmwareEndpoint_Status.Error_Pod1_DeviceDisconnected;
            }
            // OK and Incompatible both let the update go ahead. Every other error state stops it
            // before the device is touched.
            if ((chk_pod.ErrorState != OmniErrors.OK) && (chk_pod.ErrorState != OmniErrors.Incompatible))
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Error - " + FirmwareEndpoint_Status.Error_Pod1_DeviceInErrorState.ToString());
                return FirmwareEndpoint_Status.Error_Pod1_DeviceInErrorState;
            }

            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 - Enabling Monitoring");
            // The waiting value is stored and both handlers are attached before UpdatePodFirmware
            // is called. In the reverse order, a status change raised right after the trigger
            // could be overwritten by this assignment or missed by a handler that is not yet
            // attached.
            lock (WaitingOn_Status_Lock)
            { WaitingOn_Status = FirmwareEndpoint_Status.Pod1_Waiting; }
            omniAPI.PodInfoEvents += Update_Pod1_HandlePodInfoEvents;
            omniAPI.FirmwareDataEvents += Update_Pod1_HandleFirmwareNotification;

            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 - Triggering asynchronous update");
            omniAPI.UpdatePodFirmware(com_port, file_dl.Item2);

            // i adds up only sleep time, in the same units as Pod1_TimeoutMax, which the log
            // divides by 1000 to show seconds. With an interval of 500 and a maximum of 2000, the
            // status is checked at i = 0, 500, 1000 and 1500, and the timeout fires at i = 2000
            // after four sleeps. The interval must be positive for i to reach the maximum.
            for (int i = 0; ; i += Pod1_TimeoutInterval)
            {
                // The timeout test runs before the status test. A change that lands during the
                // last sleep is therefore not seen, and the step still reports a timeout.
                if (i >= Pod1_TimeoutMax)
                {
                    // Integer division truncates the seconds shown, so a maximum of 2500 is logged
                    // as 2.
                    omniAPI.WriteToFile_IOI_Message(string.Format("WebUpdate - Pod 1 Error - {0} ({1}s)", FirmwareEndpoint_Status.Error_Pod1_Timeout.ToString(), Pod1_TimeoutMax / 1000));
                    // Every exit after subscribing detaches both handlers, so later pod events no
                    // longer reach this step's handlers.
                    omniAPI.PodInfoEvents -= Update_Pod1_HandlePodInfoEvents;
                    omniAPI.FirmwareDataEvents -= Update_Pod1_HandleFirmwareNotification;
                    return FirmwareEndpoint_Status.Error_Pod1_Timeout;
                }

                lock (WaitingOn_Status_Lock)
                {
                    // The status is read only inside the lock, matching the locked writes, so the
                    // check sees a value set by another thread as a whole.
                    if (WaitingOn_Status != FirmwareEndpoint_Status.Pod1_Waiting)
                    {
                        switch (WaitingOn_Status)
                        {
                            // Only these listed values count as failures. Each is returned as it
                            // is and also stays stored in WaitingOn_Status.
                            case FirmwareEndpoint_Status.Error_Pod1_FailedToReset:
                            case FirmwareEndpoint_Status.Error_Pod1_FailedToEnterBootloaderMode:
                            case FirmwareEndpoint_Status.Error_Pod1_FailedToReadDataFromFile:
                            case FirmwareEndpoint_Status.Error_Pod1_FailedToSendData:
                            case FirmwareEndpoint_Status.Error_Pod1_FailedEnteringBootloaderMode:
                            case FirmwareEndpoint_Status.Error_Pod1_FailedInBootloaderMode:
                            case FirmwareEndpoint_Status.Error_Pod1_FailedLeavingBootloaderMode:
                            case FirmwareEndpoint_Status.Error_Pod1_FailedToReadFile:
                            case FirmwareEndpoint_Status.Error_Pod1_FailureUnknown:
                            case FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_DetectComPort:
                            case FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_OpenComPort:
                            case FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_RadioComms:
                            case FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_RadioFWCheck:
                            case FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_TivaComms:
                            case FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_TivaFWCheck:
                            case FirmwareEndpoint_Status.Error_Pod1_RebootedToErrorState_RadioStuckInBootLoader:
                                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Error - " + WaitingOn_Status.ToString());
                                omniAPI.PodInfoEvents -= Update_Pod1_HandlePodInfoEvents;
                                omniAPI.FirmwareDataEvents -= Update_Pod1_HandleFirmwareNotification;
                                return WaitingOn_Status;
                            // Any other value that differs from Pod1_Waiting is treated as success
                            // and is only logged.
                            default:
                                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 - Status changed from Pod1_Waiting: " + WaitingOn_Status.ToString());
                                break;
                        }
                        // This break leaves the for loop; the break inside the switch ends only
                        // the switch.
                        break;
                    }
                }

                // The sleep runs outside the lock, so other code can change the status in the
                // meantime.
                Thread.Sleep(Pod1_TimeoutInterval);
            }

            // This point is reached only through the loop's break after a non-error status change.
            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 - Update complete");
            omniAPI.PodInfoEvents -= Update_Pod1_HandlePodInfoEvents;
            omniAPI.FirmwareDataEvents -= Update_Pod1_HandleFirmwareNotification;
            // Only this success path resets the status to Idle. The timeout and error returns
            // above leave their last value in place.
            lock (WaitingOn_Status_Lock)
            { WaitingOn_Status = FirmwareEndpoint_Status.Idle; }
            return FirmwareEndpoint_Status.Updating;
        }

        /// <summary>
        /// Pushes radio parameters from the Pod1RadioSettings row to pod 1. It uses the same port
        /// lookup and polling scheme as the firmware step, but with no download or hash check, a
        /// single PodInfoEvents handler and its own timeout fields.
        /// </summary>
        private FirmwareEndpoint_Status Update_Pod1RadioSettings()
        {
            if (UpdateData.GetSelection(FW_ChartRow.Pod1RadioSettings) == false)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Radio Settings NOT updating");
                return FirmwareEndpoint_Status.Updating;
            }

            Thread.Sleep(InterferenceDelay_Initial);
            // A null parameter object is the only failure tested for this payload.
            RaftUnivProtocolConfigurationChangeMost radio_params = UpdateData.GetRadioParameters(FW_ChartRow.Pod1RadioSettings);

            if (radio_params == null)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Radio Settings Error - " + FirmwareEndpoint_Status.Error_Pod1RadioSettings_FailedGetSettings.ToString());
                return FirmwareEndpoint_Status.Error_Pod1RadioSettings_FailedGetSettings;
            }

            // This is the same port lookup the pod 1 firmware step uses, so both steps address the
            // same device.
            string com_port = UpdateData.GetPodComPort(1);
            if (com_port == string.Empty)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Radio Settings Error - " + FirmwareEndpoint_Status.Error_Pod1RadioSettings_FailedGetComPort.ToString());
                return FirmwareEndpoint_Status.Error_Pod1RadioSettings_FailedGetComPort;
            }

            // A new snapshot is taken instead of reusing an earlier one, so the check reflects the
            // pod's state at this moment.
            List<CompletePodData> pod_data = omniAPI.GetWiredPodData();
            CompletePodData chk_pod = pod_data.Find(x => x.ComPort == com_port);

            if (chk_pod == null)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Radio Settings Error - " + FirmwareEndpoint_Status.Error_Pod1RadioSettings_DeviceDisconnected.ToString());
                return FirmwareEndpoint_Status.Error_Pod1RadioSettings_DeviceDisconnected;
            }

            // The nested tests accept the same two states as the combined test in Update_Pod1: OK
            // and Incompatible.
            if (chk_pod.ErrorState != OmniErrors.OK)
            {
                if (chk_pod.ErrorState != OmniErrors.Incompatible)
                {
                    omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Radio Settings Error - " + FirmwareEndpoint_Status.Error_Pod1RadioSettings_DeviceInErrorState.ToString());
                    return FirmwareEndpoint_Status.Error_Pod1RadioSettings_DeviceInErrorState;
                }
            }

            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Radio Settings - Enabling Monitoring");
            // As in the firmware step, the waiting value and the handler are in place before
            // SetPodRadioSettings starts the change.
            lock (WaitingOn_Status_Lock)
            { WaitingOn_Status = FirmwareEndpoint_Status.Pod1RadioSettings_Waiting; }
            // Only pod info events are watched here. With no firmware data handler, each exit
            // detaches just this one handler.
            omniAPI.PodInfoEvents += Update_Pod1RadioSettings_HandlePodInfoEvents;

            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Radio Settings - Triggering asynchronous update");
            omniAPI.SetPodRadioSettings(com_port, radio_params);

            // Timing follows the firmware step's scheme, using Pod1RadioSettings_TimeoutInterval
            // and Pod1RadioSettings_TimeoutMax, which are separate fields from the Pod1 firmware
            // ones.
            for (int i = 0; ; i += Pod1RadioSettings_TimeoutInterval)
            {
                if (i >= Pod1RadioSettings_TimeoutMax)
                {
                    omniAPI.WriteToFile_IOI_Message(string.Format("WebUpdate - Pod 1 Radio Settings Error - {0} ({1}s)", FirmwareEndpoint_Status.Error_Pod1RadioSettings_Timeout.ToString(), Pod1RadioSettings_TimeoutMax / 1000));
                    omniAPI.PodInfoEvents -= Update_Pod1RadioSettings_HandlePodInfoEvents;
                    return FirmwareEndpoint_Status.Error_Pod1RadioSettings_Timeout;
                }

                lock (WaitingOn_Status_Lock)
                {
                    if (WaitingOn_Status != FirmwareEndpoint_Status.Pod1RadioSettings_Waiting)
                    {
                        switch (WaitingOn_Status)
                        {
                            // Only reboot-to-error outcomes count as failures for a settings
                            // change; the firmware transfer errors have no counterpart here.
                            case FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_DetectComPort:
                            case FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_OpenComPort:
                            case FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_RadioComms:
                            case FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_RadioFWCheck:
                            case FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_TivaComms:
                            case FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_TivaFWCheck:
                            case FirmwareEndpoint_Status.Error_Pod1RadioSettings_RebootedToErrorState_RadioStuckInBootLoader:
                                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Radio Settings Error - " + WaitingOn_Status.ToString());
                                omniAPI.PodInfoEvents -= Update_Pod1RadioSettings_HandlePodInfoEvents;
                                return WaitingOn_Status;
                            // Any other change away from Pod1RadioSettings_Waiting counts as
                            // success.
                            default:
                                {
                                    omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Radio Settings - Status changed from Pod1RadioSettings_Waiting: " + WaitingOn_Status.ToString());
                                    break;
                                }
                        }
                        // Leaves the polling loop after the switch has logged the new status.
                        break;
                    }
                }
                Thread.Sleep(Pod1RadioSettings_TimeoutInterval);
            }

            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 1 Radio Settings - Update complete");
            omniAPI.PodInfoEvents -= Update_Pod1RadioSettings_HandlePodInfoEvents;
            // As in the firmware step, Idle is written only on success.
            lock (WaitingOn_Status_Lock)
            { WaitingOn_Status = FirmwareEndpoint_Status.Idle; }
            return FirmwareEndpoint_Status.Updating;          
        }

        /// <summary>
        /// Follows the same sequence as Update_Pod1 for pod 2: the Pod2 chart row, port number 2,
        /// the Pod2 handlers and the Pod2_Timeout fields. Every status it returns or waits for is a
        /// Pod2 value.
        /// </summary>
        private FirmwareEndpoint_Status Update_Pod2()
        {
            if (UpdateData.GetSelection(FW_ChartRow.Pod2) == false)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 NOT updating");
                return FirmwareEndpoint_Status.Updating;
            }

            Thread.Sleep(InterferenceDelay_Initial);

            string fw_file = UpdateData.GetUpdateFileName(FW_ChartRow.Pod2);
            if (fw_file == string.Empty)
            {   // Fail
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Error - " + FirmwareEndpoint_Status.Error_Pod2_FailedGetFileName.ToString());
                return FirmwareEndpoint_Status.Error_Pod2_FailedGetFileName;
            }

            var file_dl = omniAPI.DownloadFile(fw_file, FileServerVersion.V2);
            if ((file_dl.Item1 != "OK") || (file_dl.Item2 == null))
            { // Fail
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Error - " + FirmwareEndpoint_Status.Error_Pod2_FailedDownload.ToString());
                return FirmwareEndpoint_Status.Error_Pod2_FailedDownload;
            }

            // The hash is checked against the Pod2 row, so the two pods' files are validated
            // separately.
            var rslt = UpdateData.IsHashValid(FW_ChartRow.Pod2, MD5.Create().ComputeHash(file_dl.Item2));
            if (rslt == false)
            {   // Fail
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Error - " + FirmwareEndpoint_Status.Error_Pod2_FailedHashCheck.ToString());
                return FirmwareEndpoint_Status.Error_Pod2_FailedHashCheck;
            }

            // Port 2 identifies the second pod, and its lookup fails independently of pod 1's.
            string com_port = UpdateData.GetPodComPort(2);
            if (com_port == string.Empty)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Error - " + FirmwareEndpoint_Status.Error_Pod2_FailedGetComPort.ToString());
                return FirmwareEndpoint_Status.Error_Pod2_FailedGetComPort;
            }

            List<CompletePodData> pod_data = omniAPI.GetWiredPodData();
            // Null here means that no wired pod currently reports this port.
            CompletePodData chk_pod = pod_data.Find(x => x.ComPort == com_port);
            if (chk_pod == null)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Error - " + FirmwareEndpoint_Status.Error_Pod2_DeviceDisconnected.ToString());
                return FirmwareEndpoint_Status.Error_Pod2_DeviceDisconnected;
            }
            if ((chk_pod.ErrorState != OmniErrors.OK) && (chk_pod.ErrorState != OmniErrors.Incompatible))
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Error - " + FirmwareEndpoint_Status.Error_Pod2_DeviceInErrorState.ToString());
                return FirmwareEndpoint_Status.Error_Pod2_DeviceInErrorState;
            }

            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 - Enabling Monitoring");
            // Pod2_Waiting is the value the loop below watches. Any value left by an earlier step,
            // such as a Pod1 error, is overwritten here.
            lock (WaitingOn_Status_Lock)
            { WaitingOn_Status = FirmwareEndpoint_Status.Pod2_Waiting; }
            omniAPI.PodInfoEvents += Update_Pod2_HandlePodInfoEvents;
            omniAPI.FirmwareDataEvents += Update_Pod2_HandleFirmwareNotification;

            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 - Triggering asynchronous update");
            omniAPI.UpdatePodFirmware(com_port, file_dl.Item2);

            // With an interval of 1000 and a maximum of 3000, the status is checked at 0, 1000 and
            // 2000 before the timeout at 3000.
            for (int i = 0; ; i += Pod2_TimeoutInterval)
            {
                if (i >= Pod2_TimeoutMax)
                {
                    omniAPI.WriteToFile_IOI_Message(string.Format("WebUpdate - Pod 2 Error - {0} ({1}s)", FirmwareEndpoint_Status.Error_Pod2_Timeout.ToString(), Pod2_TimeoutMax / 1000));
                    omniAPI.PodInfoEvents -= Update_Pod2_HandlePodInfoEvents;
                    omniAPI.FirmwareDataEvents -= Update_Pod2_HandleFirmwareNotification;
                    return FirmwareEndpoint_Status.Error_Pod2_Timeout;
                }

                lock (WaitingOn_Status_Lock)
                {
                    if (WaitingOn_Status != FirmwareEndpoint_Status.Pod2_Waiting)
                    {
                        switch (WaitingOn_Status)
                        {
                            // These are the same sixteen failure kinds as pod 1, in their Pod2
                            // forms.
                            case FirmwareEndpoint_Status.Error_Pod2_FailedToReset:
                            case FirmwareEndpoint_Status.Error_Pod2_FailedToEnterBootloaderMode:
                            case FirmwareEndpoint_Status.Error_Pod2_FailedToReadDataFromFile:
                            case FirmwareEndpoint_Status.Error_Pod2_FailedToSendData:
                            case FirmwareEndpoint_Status.Error_Pod2_FailedEnteringBootloaderMode:
                            case FirmwareEndpoint_Status.Error_Pod2_FailedInBootloaderMode:
                            case FirmwareEndpoint_Status.Error_Pod2_FailedLeavingBootloaderMode:
                            case FirmwareEndpoint_Status.Error_Pod2_FailedToReadFile:
                            case FirmwareEndpoint_Status.Error_Pod2_FailureUnknown:
                            case FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_DetectComPort:
                            case FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_OpenComPort:
                            case FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_RadioComms:
                            case FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_RadioFWCheck:
                            case FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_TivaComms:
                            case FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_TivaFWCheck:
                            case FirmwareEndpoint_Status.Error_Pod2_RebootedToErrorState_RadioStuckInBootLoader:
                                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Error - " + WaitingOn_Status.ToString());
                                omniAPI.PodInfoEvents -= Update_Pod2_HandlePodInfoEvents;
                                omniAPI.FirmwareDataEvents -= Update_Pod2_HandleFirmwareNotification;
                                return WaitingOn_Status;
                            // Any other non-waiting value is success.
                            default:
                                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 - Status changed from Pod2_Waiting: " + WaitingOn_Status.ToString());
                                break;
                        }
                        // Leaves the loop for the completion path below.
                        break;
                    }
                }

                Thread.Sleep(Pod2_TimeoutInterval);
            }

            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 - Update complete");
            omniAPI.PodInfoEvents -= Update_Pod2_HandlePodInfoEvents;
            omniAPI.FirmwareDataEvents -= Update_Pod2_HandleFirmwareNotification;
            // Idle is written only after success.
            lock (WaitingOn_Status_Lock)
            { WaitingOn_Status = FirmwareEndpoint_Status.Idle; }
            return FirmwareEndpoint_Status.Updating;
        }

        /// <summary>
        /// Pod 2 counterpart of Update_Pod1RadioSettings: it reads the Pod2RadioSettings row and
        /// port 2, waits on Pod2RadioSettings_Waiting and uses the Pod2RadioSettings timeout
        /// fields.
        /// </summary>
        private FirmwareEndpoint_Status Update_Pod2RadioSettings()
        {
            if (UpdateData.GetSelection(FW_ChartRow.Pod2RadioSettings) == false)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Radio Settings NOT updating");
                return FirmwareEndpoint_Status.Updating;
            }

            Thread.Sleep(InterferenceDelay_Initial);
            // A null result stops the step before any port lookup.
            RaftUnivProtocolConfigurationChangeMost radio_params = UpdateData.GetRadioParameters(FW_ChartRow.Pod2RadioSettings);

            if (radio_params == null)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Radio Settings Error - " + FirmwareEndpoint_Status.Error_Pod2RadioSettings_FailedGetSettings.ToString());
                return FirmwareEndpoint_Status.Error_Pod2RadioSettings_FailedGetSettings;
            }

            string com_port = UpdateData.GetPodComPort(2);
            if (com_port == string.Empty)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Radio Settings Error - " + FirmwareEndpoint_Status.Error_Pod2RadioSettings_FailedGetComPort.ToString());
                return FirmwareEndpoint_Status.Error_Pod2RadioSettings_FailedGetComPort;
            }

            List<CompletePodData> pod_data = omniAPI.GetWiredPodData();
            CompletePodData chk_pod = pod_data.Find(x => x.ComPort == com_port);
            if (chk_pod == null)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Radio Settings Error - " + FirmwareEndpoint_Status.Error_Pod2RadioSettings_DeviceDisconnected.ToString());
                return FirmwareEndpoint_Status.Error_Pod2RadioSettings_DeviceDisconnected;
            }

            // OK and Incompatible pass; any other error state stops the change.
            if (chk_pod.ErrorState != OmniErrors.OK)
            {
                if (chk_pod.ErrorState != OmniErrors.Incompatible)
                {
                    omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Radio Settings Error - " + FirmwareEndpoint_Status.Error_Pod2RadioSettings_DeviceInErrorState.ToString());
                    return FirmwareEndpoint_Status.Error_Pod2RadioSettings_DeviceInErrorState;
                }
            }

            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Radio Settings - Enabling Monitoring");
            // The status is set before the handler is attached and before the trigger, as in the
            // other steps.
            lock (WaitingOn_Status_Lock)
            { WaitingOn_Status = FirmwareEndpoint_Status.Pod2RadioSettings_Waiting; }
            omniAPI.PodInfoEvents += Update_Pod2RadioSettings_HandlePodInfoEvents;

            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Radio Settings - Triggering asynchronous update");
            omniAPI.SetPodRadioSettings(com_port, radio_params);

            // The elapsed count grows by the interval each pass and is compared with
            // Pod2RadioSettings_TimeoutMax before each status check.
            for (int i = 0; ; i += Pod2RadioSettings_TimeoutInterval)
            {
                if (i >= Pod2RadioSettings_TimeoutMax)
                {
                    omniAPI.WriteToFile_IOI_Message(string.Format("WebUpdate - Pod 2 Radio Settings Error - {0} ({1}s)", FirmwareEndpoint_Status.Error_Pod2RadioSettings_Timeout.ToString(), Pod2RadioSettings_TimeoutMax / 1000));
                    omniAPI.PodInfoEvents -= Update_Pod2RadioSettings_HandlePodInfoEvents;
                    return FirmwareEndpoint_Status.Error_Pod2RadioSettings_Timeout;
                }

                lock (WaitingOn_Status_Lock)
                {
                    if (WaitingOn_Status != FirmwareEndpoint_Status.Pod2RadioSettings_Waiting)
                    {
                        switch (WaitingOn_Status)
                        {
                            // These seven reboot-to-error values are the only failures for this
                            // step.
                            case FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_DetectComPort:
                            case FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_OpenComPort:
                            case FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_RadioComms:
                            case FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_RadioFWCheck:
                            case FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_TivaComms:
                            case FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_TivaFWCheck:
                            case FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_RadioStuckInBootLoader:
                                omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Radio Settings Error - " + WaitingOn_Status.ToString());
                                omniAPI.PodInfoEvents -= Update_Pod2RadioSettings_HandlePodInfoEvents;
                                return WaitingOn_Status;
                            // Any other new status ends the wait as a success.
                            default:
                                {
                                    omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Radio Settings - Status changed from Pod2RadioSettings_Waiting: " + WaitingOn_Status.ToString());
                                    break;
                                }
                        }
                        break;
                    }
                }
                // The sleep is taken outside the lock.
                Thread.Sleep(Pod2RadioSettings_TimeoutInterval);
            }

            omniAPI.WriteToFile_IOI_Message("WebUpdate - Pod 2 Radio Settings - Update complete");
            omniAPI.PodInfoEvents -= Update_Pod2RadioSettings_HandlePodInfoEvents;
            // Reset to Idle happens only on this success path.
            lock (WaitingOn_Status_Lock)
            { WaitingOn_Status = FirmwareEndpoint_Status.Idle; }
            return FirmwareEndpoint_Status.Updating;
        }
    }
}
