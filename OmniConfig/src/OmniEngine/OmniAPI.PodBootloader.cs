/*
 * Handles pod messages during several pod phases: applying a pending raft configuration, reading
 * battery life across a list of COM ports, and running a firmware upgrade through bootloader
 * entry, data transfer and exit. Each ProcessMessage_ method switches on the message type, acts on
 * the types that matter to its phase, lets the listed others fall through, and stops all pod
 * threads on shutdown. The firmware upgrade is a chain of steps. A faked disconnect leads to USB
 * polling until the pod is in bootloader mode, then a serial port restart and a delayed first data
 * sentence. Ack-checked sentence transfer follows, then a second faked disconnect, polling until
 * bootloader mode ends, and finally a delayed pod reset. The steps share podFirmwareSentences,
 * podFirmwareSentenceIndex, last_ack, podBootloaderDataAttempt and firmwareComPort, which
 * ResetPodBLSettings restores when a step fails.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using OmniCommon;
using OmniCommon.Messages;

using OmniEngine.Threads;
using System.Net.Http;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace OmniEngine
{
    internal partial class OmniAPI
    {
        #region Pod Action Processing

        #region Change Most Raft. Univ. Configs

        /// <summary>
        /// Second half of a get-then-set exchange: the pod's current raft configuration comes back,
        /// and a set message built from it and PodRaftUnivChange_Most is sent. The set response is
        /// then stored, persisted and the pending change is cleared.
        /// </summary>
        private void ProcessMessage_PodChangeMostRaftUnivConfig(OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                case MessageType.OmniGetRaftConfigurationMessageResponse:
                    // Matches the pod by the port the response came from; the cast assumes every
                    // message of this type is an OmniResponseMessage.
                    CompletePodData connectedPod = podInfo.Find(delegate(CompletePodData p) { return (p.ComPort == ((OmniResponseMessage)msg).Port); });
                    // All three checks must pass: the pod is known, it is the pod picked for the
                    // change, and a change is still pending. Otherwise the response is dropped and
                    // no set request goes out.
                    if (connectedPod != null)
                        if (connectedPod.ComPort == PodRaftUnivProtocolChangeComPort)
                            if (PodRaftUnivChange_Most != null)
                                SendRequest(msg.Thread, new OmniSetRaftConfigurationMessage(msg, this.PodRaftUnivChange_Most));
                    break;
                case MessageType.OmniSetRaftConfigurationMessageResponse:
                    // Same three guards as for the get response, so a late or stray set response
                    // from another port changes nothing.
                    CompletePodData raftUnivPod = podInfo.Find(delegate(CompletePodData p) { return (p.ComPort == ((OmniResponseMessage)msg).Port); });
                    if (raftUnivPod != null)
                        if (raftUnivPod.ComPort == PodRaftUnivProtocolChangeComPort)
                            if (PodRaftUnivChange_Most != null)
                            {
                                // Rebuilds the set message from the raw response so its settings
                                // can be read back through GetInfo.
                                OmniSetRaftConfigurationMessage response = new OmniSetRaftConfigurationMessage(msg);

                                raftUnivPod.SetInfo(response.GetInfo(), -1);

                                // Stamps the pod with the radio settings version from
                                // cData.RadioSettingsList, then raises the pod info event before
                                // saving so listeners see the new values.
                                raftUnivPod.SetRadioSettingsVersionNumber(cData.RadioSettingsList);
                                PodInfoEventWrapper();

                                cData.Save();

                                // Clearing the port and the pending change makes any further set
                                // response fail the guards above, so the change is applied only
                                // once.
                                PodRaftUnivProtocolChangeComPort = string.Empty;
                                PodRaftUnivChange_Most = null;

                                ChangeState_Pod(PodState.Connected);
                            }
                    break;
                // A serial port that cannot be opened ends this phase with the pod marked
                // Disconnected.
                case MessageType.OmniPodErrorOpeningSerialPort:
                    ChangeState_Pod(PodState.Disconnected);
                    break;
                // Message types that need no action in this phase; they are consumed without a
                // state change.
                case MessageType.OmniPodConnected:
                case MessageType.OmniPodDisconnected:
                case MessageType.OmniPodStartSerialPort:
                case MessageType.PodFirmwareVersion:
                case MessageType.OmniGetRaftAddressMessageResponse:
                case MessageType.PodGetBatteryLife:
                case MessageType.OmniPodBatteryLifeMessageResponse:
                case MessageType.SetPodOptions:
                case MessageType.PodBootloaderMode:
                case MessageType.PodOptions:
                case MessageType.OmniFirmwareDataMessageResponse:
                case MessageType.PodRSSI:
                    break;
                // Shutdown stops every pod thread no matter which phase is active.
                case MessageType.OmniShutdownMessage:
                    podThreadMgr.StopAllThreads();
                    break;
            }
        }
        #endregion

        #region Pod Battery Processing

        /// <summary>
        /// Reads battery life pod by pod. PodComPortList acts as a queue whose head is the port
        /// currently being asked; its response pops the head and asks the next port, and an empty
        /// list ends the phase in Connected.
        /// </summary>
        private void ProcessMessage_PodBatteryProcessing(OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                case MessageType.OmniPodBatteryLifeMessageResponse:
                    // Any pod that answers has its data updated, even if it is not at the head of
                    // the queue.
                    CompletePodData batteryLifePod = podInfo.Find(delegate(CompletePodData p) { return (p.ComPort == ((OmniResponseMessage)msg).Port); });
                    if (batteryLifePod != null)
                    {
                        OmniPodBatteryLifeMessage batteryLifeMessage = new OmniPodBatteryLifeMessage(msg);
                        // The change flag is false only when battery life was already known and
                        // both the charging flag and the level match the new reading. For example,
                        // a known 80 percent not charging followed by 80 percent charging counts
                        // as changed.
                        bool batteryChanged = (batteryLifePod.BatteryLifeKnown && (batteryLifePod.BatteryCharging == batteryLifeMessage.IsCharging)) && (batteryLifePod.BatteryLife == batteryLifeMessage.BatteryLife) ? false : true;

                        batteryLifePod.SetInfo(batteryLifeMessage.GetInfo());

                        // Saved on every response, whether or not the values changed; only the
                        // update event depends on batteryChanged.
                        cData.Save();

                        if (batteryChanged)
                            PodUpdateEventWrapper(batteryLifePod.MACAddress, batteryLifeMessage.BatteryLife, batteryLifeMessage.IsCharging, int.MinValue);

                        // Only the response from the head port advances the queue, so an answer
                        // from another port cannot skip a pending one.
                        if (batteryLifePod.ComPort == PodComPortList[0])
                        {
                            PodComPortList.RemoveAt(0);
                            // Example: with list [A, B], A's response removes A and queries B; B's
                            // response empties the list and the state goes to Connected.
                            if (PodComPortList.Count > 0)
                                SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniPodBatteryLifeMessage());
                            else
                                ChangeState_Pod(PodState.Connected);
                        }
                    }
                    break;
                case MessageType.OmniPodConnected:
                    // PodConnDisconn_Other gets the changed ports, and its result decides whether
                    // battery processing continues; if it does, the head port is asked again.
                    bool stillInBatteryProcessing = PodConnDisconn_Other(((OmniPodConnectedMessage)msg).Ports);
                    if (stillInBatteryProcessing)
                        SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniPodBatteryLifeMessage());
                    break;
                case MessageType.OmniPodDisconnected:
                    // Same handling as a connect: the battery request is resent to whichever port
                    // is now at the head.
                    bool stillInBatteryProcessing2 = PodConnDisconn_Other(((OmniPodDisconnectedMessage)msg).Ports);
                    if (stillInBatteryProcessing2)
                        SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniPodBatteryLifeMessage());
                    break;
                // As in the other phases, a failed serial open leaves the pod Disconnected.
                case MessageType.OmniPodErrorOpeningSerialPort:
                    ChangeState_Pod(PodState.Disconnected);
                    break;
                case MessageType.OmniPodStartSerialPort:
                case MessageType.PodFirmwareVersion:
                case MessageType.OmniGetRaftConfigurationMessageResponse:
                case MessageType.OmniSetRaftConfigurationMessageResponse:
                case MessageType.OmniGetRaftAddressMessageResponse:
                case MessageType.PodGetBatteryLife:
                case MessageType.SetPodOptions:
                case MessageType.PodBootloaderMode:
                case MessageType.PodOptions:
                case MessageType.OmniFirmwareDataMessageResponse:
                case MessageType.PodRSSI:
                    break;
                case MessageType.OmniShutdownMessage:
                    podThreadMgr.StopAllThreads();
                    break;
            }
        }

        #endregion

        #region Pod Bootloader Processing

        /// <summary>
        /// First upgrade step. On PodBootloaderMode it fakes a disconnect, waits over USB until the
        /// pod reports bootloader mode, then restarts the serial port at BOOTLOADER_BAUD_RATE. When
        /// that port has started, it arms a timer that sends the first firmware sentence.
        /// </summary>
        private void ProcessMessage_PodBootLoaderStart(OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                case MessageType.PodBootloaderMode:
                    // Progress strings carry a stage name with a step and a total, here step 2 of
                    // the 8 preparing steps.
                    FirmwareDataEventWrapper("Pod.Preparing;2;8");
                    // Posts a disconnect with no ports on the pod's own thread; it comes back to
                    // this method's OmniPodDisconnected case through the non-USB branch.
                    SendRequestWithoutFollowUp(msg.Thread, new OmniPodDisconnectedMessage(null));
                    break;
                case MessageType.OmniPodDisconnected:
                    // Disconnects raised by the USB hotplug thread are real device changes and go
                    // to the bootloader connect/disconnect handling instead.
                    if (msg.Thread == OMNI_POD_USB_THREAD)
                    {
                        //This is the hotplug'ed disconnect message.
                        PodConnDisconn_Bootloader(((OmniPodDisconnectedMessage)msg).Ports);
                    }
                    else
                    {
                        //This is the default stimulate a fake disconnect message.
                        CompletePodData foundPod = podInfo.Find(delegate(CompletePodData p) { return (p.ComPort == msg.Thread); });
                        if (foundPod != null)
                            podInfo.Remove(foundPod);

                        PodInfoEventWrapper();

                        PodUSBComms usbComms = new PodUSBComms();
                        try
                        {
                            FirmwareDataEventWrapper("Pod.Preparing;3;8");
                            // The USB link is opened on firmwareComPort, the port saved for the
                            // upgrade, and not on the thread name used above.
                            usbComms.Open(this.firmwareComPort);

                            FirmwareDataEventWrapper("Pod.Preparing;4;8");

                            bool bl_Mode = usbComms.IsBootloaderMode();

                            //poll device for Bootloader Mode, while we are not in bootloader Mode, and it hasn't taken longer than 10 seconds
                            int counter = -1;
                            // Polls every BootloaderModeTransition_PollPeriod until the pod
                            // reports bootloader mode or the counter reaches
                            // BootloaderModeTransition_TotalTime. For example, a total of 10000
                            // with a period of 500 would allow at most 20 sleeps. This blocks the
                            // calling thread for that whole time.
                            for (counter = 0; bl_Mode == false && counter < BootloaderModeTransition_TotalTime; counter += BootloaderModeTransition_PollPeriod)
                            {
                                Thread.Sleep(BootloaderModeTransition_PollPeriod);
                                bl_Mode = usbComms.IsBootloaderMode();
                            }


                            //if we are still not in Bootloader Mode, throw an exception.
                            if (bl_Mode == false)
                                throw new Exception("Ziggy Stardust");

                            // Reaching this point means bootloader mode was seen; an unchanged
                            // flag would have thrown into the catch block.
                            FirmwareDataEventWrapper("Pod.Preparing;5;8");

                            //close port the port so we can start the serial thread
                            usbComms.Close();

                            // The USB handle is closed first so the serial thread can take over
                            // the port, and the bootloader flag tells that thread to use the
                            // bootloader settings.
                            SendRequestWithoutFollowUp(msg.Thread, new OmniPodStartSerialPortMessage(msg.ComPort, BOOTLOADER_BAUD_RATE) { isBootloaderMode = true });    //gets assigned NEW_SERIAL_PORT
                            FirmwareDataEventWrapper("Pod.Preparing;6;8");
                        }
                        catch
                        {
                            // Close can itself throw on a half-open port, so it is wrapped to make
                            // sure the cleanup below still runs.
                            try
                            {
                                usbComms.Close();
                            }
                            catch
                            {

                            }
                            // Clears the shared upgrade fields, reports that entering bootloader
                            // mode failed, queues a connect-or-disconnect action and goes back to
                            // Connected.
                            ResetPodBLSettings();
                            FirmwareDataEventWrapper(PodFirmwareUpgrade_Failure_EnterBootloaderMode);

                            podActionQueue.AddConnectOrDisconnect(null);
                            ChangeState_Pod(PodState.Connected);
                        }
                    }
                    break;
                case MessageType.OmniPodStartSerialPort:
                    // A new one-shot delay starts each time the serial port starts;
                    // pod_BL_1stMsg_Timer_Elapsed stops it and drops the reference, so no second
                    // tick sends data twice.
                    pod_BL_1stMsg_Timer = new System.Timers.Timer(Pod1stMessageDelay);
                    pod_BL_1stMsg_Timer.Elapsed += new System.Timers.ElapsedEventHandler(pod_BL_1stMsg_Timer_Elapsed);
                    pod_BL_1stMsg_Timer.Start();
                    FirmwareDataEventWrapper("Pod.Preparing;7;8");
                    break;
                case MessageType.OmniPodConnected:
                    // While the upgrade is entering bootloader mode, hotplug connects go to the
                    // bootloader-specific handler.
                    PodConnDisconn_Bootloader(((OmniPodConnectedMessage)msg).Ports);
                    break;
                case MessageType.OmniPodErrorOpeningSerialPort:
                    // A serial port that fails to open at bootloader baud abandons the upgrade but
                    // still returns to Connected with a queued connect-or-disconnect action.
                    podActionQueue.AddConnectOrDisconnect(null);
                    ChangeState_Pod(PodState.Connected);
                    break;
                case MessageType.PodFirmwareVersion:
                case MessageType.OmniGetRaftConfigurationMessageResponse:
                case MessageType.OmniSetRaftConfigurationMessageResponse:
                case MessageType.OmniGetRaftAddressMessageResponse:
                case MessageType.PodGetBatteryLife:
                case MessageType.OmniPodBatteryLifeMessageResponse:
                case MessageType.SetPodOptions:
                case MessageType.PodOptions:
                case MessageType.OmniFirmwareDataMessageResponse:
                case MessageType.PodRSSI:
                    break;
                case MessageType.OmniShutdownMessage:
                    podThreadMgr.StopAllThreads();
                    break;
            }
        }


        //PRE:     The Serial thread has been started on the pod's com port
        //POST:    Tell the pod we are ready to recieve firmware commands.
        private void pod_BL_1stMsg_Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            //Stop Timer from firing again
            pod_BL_1stMsg_Timer.Stop();
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so this handler runs
            // apart from the message handlers that share these fields.
            pod_BL_1stMsg_Timer = null;

            // With no sentences loaded there is nothing to flash, so the upgrade ends with a
            // read-from-file failure.
            if (podFirmwareSentences != null && podFirmwareSentences.Count > 0)
            {
                FirmwareDataEventWrapper("Pod.Preparing;8;8");
                // The state moves to BootLoaderData before the first sentence is sent, so the
                // response is handled by the data-phase method.
                ChangeState_Pod(PodState.BootLoaderData);
                // Sentence 0 is sent here; last_ack should still be 255 at this point, which makes
                // the data handler accept the first ack whatever its value.
                SendRequest(CreatePodSerialThreadName(firmwareComPort), new OmniFirmwareDataMessage(podFirmwareSentences[0]));

                // Installing progress is stage;sentence number;total;attempt, for example
                // "…;1;120;1" for the first of 120 sentences on its first try.
                FirmwareDataEventWrapper(string.Format("{0};{1};{2};1", PodFirmwareUpgrade_Installing, podFirmwareSentenceIndex + 1, podFirmwareSentences.Count));
            }
            else
            {
                FirmwareDataEventWrapper(PodFirmwareUpgrade_Failure_ReadDataFromFile);
                this.podActionQueue.AddConnectOrDisconnect(null);
                ChangeState_Pod(PodState.Connected);
            }

        }


        /// <summary>
        /// Sends firmware sentences one at a time and checks each ack against a counter that wraps
        /// at 8. A good ack sends the next sentence, a bad one resends the current one up to the
        /// retry limit, and the final sentence moves the upgrade to BootLoaderEnd.
        /// </summary>
        private void ProcessMessage_PodBootLoaderData(OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                case MessageType.OmniFirmwareDataMessageResponse:
                    // The ack is read through a cast to OmniFirmwareDataMessage, so responses of
                    // this type must carry that payload.
                    byte newAck = ((OmniFirmwareDataMessage)msg).ack;

                    // 255 means no ack has been seen yet. The first response seeds last_ack with
                    // whatever the pod sent and moves to the next sentence without a sequence
                    // check.
                    if (last_ack == 255)
                    {
                        last_ack = newAck;
                        podFirmwareSentenceIndex++;
                        podBootloaderDataAttempt = 1;
                        SendRequest(msg.Thread, new OmniFirmwareDataMessage(podFirmwareSentences[podFirmwareSentenceIndex]));

                        FirmwareDataEventWrapper(string.Format("{0};{1};{2};1", PodFirmwareUpgrade_Installing, podFirmwareSentenceIndex + 1, podFirmwareSentences.Count));
                    }
                    else if (newAck == ((last_ack + 1) % 8))
                    {
                        // A next sentence exists only while index + 1 < count. With 120 sentences,
                        // the ack for index 119 ends the transfer.
                        if ((podFirmwareSentenceIndex + 1) < podFirmwareSentences.Count)
                        {
                            last_ack = newAck;
                            podFirmwareSentenceIndex++;
                            podBootloaderDataAttempt = 1;
                            SendRequest(msg.Thread, new OmniFirmwareDataMessage(podFirmwareSentences[podFirmwareSentenceIndex]));

                            FirmwareDataEventWrapper(string.Format("{0};{1};{2};1", PodFirmwareUpgrade_Installing, podFirmwareSentenceIndex + 1, podFirmwareSentences.Count));
                        }
                        else
                        {
                            // The transfer state is cleared but firmwareComPort is kept, because
                            // the end-phase timers still open that port to watch the pod leave
                            // bootloader mode and to reset it.
                            podFirmwareSentenceIndex = 0;
                            podFirmwareSentences = null;
                            last_ack = 255;
                            podBootloaderDataAttempt = 1;

                            // The state changes before the faked disconnect is posted, so that
                            // disconnect is handled by ProcessMessage_PodBootLoaderEnd.
                            ChangeState_Pod(PodState.BootLoaderEnd);

                            SendRequestWithoutFollowUp(msg.Thread, new OmniPodDisconnectedMessage(null));
                            FirmwareDataEventWrapper("Pod.Restarting;1;8");
                        }
                    }
                    else
                    {
                        // An ack that is neither the first nor the expected one counts as a failed
                        // attempt. Attempts start at 1, so the same sentence is sent three times
                        // in all before the fourth bad result gives up.
                        podBootloaderDataAttempt++;

                        if (podBootloaderDataAttempt > 3)
                        {
                            // Giving up clears all upgrade fields, reports a send-data failure and
                            // returns to Connected.
                            ResetPodBLSettings();
                            FirmwareDataEventWrapper(PodFirmwareUpgrade_Failure_SendData);

                            podActionQueue.AddConnectOrDisconnect(null);
                            ChangeState_Pod(PodState.Connected);
                        }
                        else
                        {
                            // Resends the same sentence and reports the attempt number in the
                            // fourth progress field.
                            SendRequest(msg.Thread, new OmniFirmwareDataMessage(podFirmwareSentences[podFirmwareSentenceIndex]));
                            FirmwareDataEventWrapper(string.Format("{0};{1};{2};{3}", PodFirmwareUpgrade_Installing, podFirmwareSentenceIndex + 1, podFirmwareSentences.Count, podBootloaderDataAttempt));
                        }
                    }
                    break;
                case MessageType.OmniPodConnected:
                    // Hotplug connect and disconnect both go to PodConnDisconn_Bootloader while
                    // data is being sent.
                    PodConnDisconn_Bootloader(((OmniPodConnectedMessage)msg).Ports);
                    break;
                case MessageType.OmniPodDisconnected:
                    PodConnDisconn_Bootloader(((OmniPodDisconnectedMessage)msg).Ports);
                    break;
                case MessageType.OmniPodErrorOpeningSerialPort:
                    ChangeState_Pod(PodState.Disconnected);
                    break;
                case MessageType.OmniPodStartSerialPort:
                case MessageType.PodFirmwareVersion:
                case MessageType.OmniGetRaftConfigurationMessageResponse:
                case MessageType.OmniSetRaftConfigurationMessageResponse:
                case MessageType.OmniGetRaftAddressMessageResponse:
                case MessageType.PodGetBatteryLife:
                case MessageType.OmniPodBatteryLifeMessageResponse:
                case MessageType.SetPodOptions:
                case MessageType.PodBootloaderMode:
                case MessageType.PodOptions:
                case MessageType.PodRSSI:
                    break;
                case MessageType.OmniShutdownMessage:
                    podThreadMgr.StopAllThreads();
                    break;
            }
        }


        /// <summary>
        /// Final upgrade step. The faked disconnect posted at the end of the data phase arms a
        /// delay timer, after which the pod is polled until it leaves bootloader mode and then
        /// reset.
        /// </summary>
        private void ProcessMessage_PodBootLoaderEnd(OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                case MessageType.OmniPodDisconnected:
                    // Only disconnects from the USB hotplug thread are treated as device changes;
                    // any other disconnect is taken as the one posted when the data phase
                    // finished.
                    if (msg.Thread == OMNI_POD_USB_THREAD)
                    {
                        PodConnDisconn_Bootloader(((OmniPodDisconnectedMessage)msg).Ports);
                    }
                    else
                    {
                        FirmwareDataEventWrapper("Pod.Restarting;2;8");
                        // The delay gives the pod time before the USB link is opened again in
                        // pod_BL_CheckBLMode_Timer_Elapsed.
                        pod_BL_CheckBLMode_Timer = new System.Timers.Timer(PodCheckBLModeDelay);
                        pod_BL_CheckBLMode_Timer.Elapsed += new System.Timers.ElapsedEventHandler(pod_BL_CheckBLMode_Timer_Elapsed);
                        pod_BL_CheckBLMode_Timer.Start();
                    }
                    break;
                case MessageType.OmniPodConnected:
                    PodConnDisconn_Bootloader(((OmniPodConnectedMessage)msg).Ports);
                    break;
                case MessageType.OmniPodErrorOpeningSerialPort:
                    ChangeState_Pod(PodState.Disconnected);
                    break;
                case MessageType.OmniPodStartSerialPort:
                case MessageType.PodFirmwareVersion:
                case MessageType.OmniGetRaftConfigurationMessageResponse:
                case MessageType.OmniSetRaftConfigurationMessageResponse:
                case MessageType.OmniGetRaftAddressMessageResponse:
                case MessageType.PodGetBatteryLife:
                case MessageType.OmniPodBatteryLifeMessageResponse:
                case MessageType.SetPodOptions:
                case MessageType.PodBootloaderMode:
                case MessageType.PodOptions:
                case MessageType.OmniFirmwareDataMessageResponse:
                case MessageType.PodRSSI:
                    break;
                case MessageType.OmniShutdownMessage:
                    podThreadMgr.StopAllThreads();
                    break;
            }
        }

        /// <summary>
        /// Runs once on a timer thread. It waits for the pod to drop out of bootloader mode and
        /// then schedules the reset; a timeout or USB error abandons the upgrade with a resetting
        /// failure.
        /// </summary>
        private void pod_BL_CheckBLMode_Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            pod_BL_CheckBLMode_Timer.Stop();
            // The timer is stopped and released first so no second tick can open the USB port
            // twice.
            pod_BL_CheckBLMode_Timer = null;

            PodUSBComms usbComms = new PodUSBComms();

            try
            {
                FirmwareDataEventWrapper("Pod.Restarting;3;8");

                // firmwareComPort survives the end of the data phase for exactly this use.
                usbComms.Open(this.firmwareComPort);

                FirmwareDataEventWrapper("Pod.Restarting;4;8");

                bool bl_Mode = usbComms.IsBootloaderMode();

                //poll device for Bootloader Mode, while we are still in Bootloader Mode, and it hasn't taken longer than 10 seconds
                int counter = -1;
                // The reverse of the entry loop: it keeps polling while the pod still reports
                // bootloader mode, bounded by the same total time and poll period.
                for (counter = 0; bl_Mode == true && counter < BootloaderModeTransition_TotalTime; counter += BootloaderModeTransition_PollPeriod)
                {
                    Thread.Sleep(BootloaderModeTransition_PollPeriod);
                    bl_Mode = usbComms.IsBootloaderMode();
                }

                //if we are still in Bootloader Mode, throw an exception.
                if (bl_Mode == true)
                    throw new Exception("Ziggy Stardust and The Highway Men");

                // Getting here means the pod left bootloader mode; staying in it would have thrown
                // into the catch block.
                FirmwareDataEventWrapper("Pod.Restarting;5;8");

                //close port the port so we can start the serial thread again
                usbComms.Close();

                FirmwareDataEventWrapper("Pod.Restarting;6;8");

                //give serial COM port 3 seconds to finish being cleaned up on the pod
                pod_BL_Reset_Timer = new System.Timers.Timer(PodResetDelay);
                // pod_BL_Reset_Timer_Elapsed does the actual reset after PodResetDelay.
                pod_BL_Reset_Timer.Elapsed += new System.Timers.ElapsedEventHandler(pod_BL_Reset_Timer_Elapsed);
                pod_BL_Reset_Timer.Start();
            }
            catch
            {
                // Close is guarded because a failed Open or poll can leave the handle in a state
                // where Close also throws.
                try
                {
                    usbComms.Close();
                }
                catch
                {

                }
                // On failure the upgrade state is cleared, a resetting failure is reported, and
                // the engine goes back to Connected with a queued connect-or-disconnect action.
                ResetPodBLSettings();
                FirmwareDataEventWrapper(PodFirmwareUpgrade_Failure_Resetting);

                podActionQueue.AddConnectOrDisconnect(null);
                ChangeState_Pod(PodState.Connected);
            }

        }

        /// <summary>
        /// Last link in the upgrade chain: it opens the USB link, tells the pod to reset and closes
        /// the link. On success or failure it queues a connect-or-disconnect action and returns the
        /// pod to Connected.
        /// </summary>
        private void pod_BL_Reset_Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            pod_BL_Reset_Timer.Stop();
            // Stopped and released before any USB work, as with the other upgrade timers.
            pod_BL_Reset_Timer = null;

            FirmwareDataEventWrapper("Pod.Restarting;7;8");

            PodUSBComms usbComms = new PodUSBComms();

            try
            {
                usbComms.Open(this.firmwareComPort);
                // ResetPod is sent only after the pod has left bootloader mode and the delay has
                // passed.
                usbComms.ResetPod();
                usbComms.Close();

                FirmwareDataEventWrapper("Pod.Restarting;8;8");
            }
            catch
            {
                // A failed reset only reports the failure; the code below still runs, so the
                // engine always leaves the upgrade in Connected.
                try
                {
                    usbComms.Close();
                }
                catch
                {

                }

                FirmwareDataEventWrapper(PodFirmwareUpgrade_Failure_Resetting);
            }

            // Queued on both paths, after the try/catch, so the pods are looked at again whether
            // or not the reset worked.
            this.podActionQueue.AddConnectOrDisconnect(null);

            ChangeState_Pod(PodState.Connected);

            return;
        }

        /// <summary>
        /// Puts the shared upgrade fields back to their idle values. 255 is the "no ack yet" marker
        /// tested in the data phase, and attempt 1 is the count for a fresh sentence; an empty
        /// firmwareComPort marks no upgrade port.
        /// </summary>
        private void ResetPodBLSettings()
        {
            podFirmwareSentences = null;
            podFirmwareSentenceIndex = 0;
            firmwareComPort = string.Empty;

            podBootloaderDataAttempt = 1;
            this.last_ack = 255;
        }
        #endregion

        #region Error

        /// <summary>
        /// Recovery for a pod whose serial communication failed: under OmniLock it drops that
        /// port's serial thread, records the pod as failed, then moves on according to the current
        /// state. An empty port name does nothing.
        /// </summary>
        private void ProcessError_PodStandard(string comPort)
        {
            if (comPort != string.Empty)
            {
                lock (OmniLock)
                {
                    #region Remove existing Pod's serial thread
                    // Done inside the lock so the thread removal and the podInfo update are not
                    // interleaved with other users of OmniLock.
                    RemovePodSerialThread(comPort);
                    #endregion

                    // The failed pod is added to podInfo with MinVersion, so it still shows up in
                    // the pod list after its thread is gone.
                    podInfo.Add(CompletePodData.GetPodData_FailedCommunication(comPort, MinVersion));
                    PodInfoEventWrapper();

                    switch (podState)
                    {
                        // In the idle states a failed port needs no follow-up beyond the record
                        // above.
                        case PodState.Disconnected:
                        case PodState.Connected:
                            break;

                        case PodState.Initializing:
                            // Initialization restarts from scratch without the failed port, so it
                            // is not checked again.
                            this.currentPod = null;
                            this.ReInitPod = true;
                            this.ComPortsToCheck.Remove(comPort);

                            StartInitialization();
                            break;
                        case PodState.PodAssignment:
                            // The failed port is removed wherever it is in the list, and the next
                            // head is queried. When none remain, the assignment data and the
                            // EEPROM write counter are cleared.
                            PodComPortList.Remove(comPort);
                            if (PodComPortList.Count > 0)
                                SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniGetRaftAddressMessage());
                            else
                            {
                                ChangeState_Pod(PodState.Connected);
                                EEPROM_write_counter = 0;
                                podAssignmentInfo = null;
                            }
                            break;
                        case PodState.ChangeRaftUnivConfig:
                            // Same skip-and-continue pattern for the raft configuration change.
                            // When the list empties, the pending PodRaftUnivChange is dropped.
                            PodComPortList.Remove(comPort);
                            if (PodComPortList.Count > 0)
                                SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniGetRaftConfigurationMessage());
                            else
                            {
                                PodRaftUnivChange = null;
                                ChangeState_Pod(PodState.Connected);
                            }
                            break;
                        case PodState.BatteryProcessing:
                            // Battery processing skips the failed port and asks the new head,
                            // ending in Connected when none remain.
                            PodComPortList.Remove(comPort);
                            if (PodComPortList.Count > 0)
                                SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniPodBatteryLifeMessage());
                            else
                                ChangeState_Pod(PodState.Connected);
                            break;
                        case PodState.BootLoaderStart:
                            // Each bootloader phase gets the same cleanup and differs only in the
                            // failure message: entering, in, or leaving bootloader mode.
                            ResetPodBLSettings();
                            FirmwareDataEventWrapper(PodFirmwareUpgrade_Failure_EnteringBootloaderMode);

                            podActionQueue.AddConnectOrDisconnect(null);
                            ChangeState_Pod(PodState.Connected);
                            break;
                        case PodState.BootLoaderData:
                            ResetPodBLSettings();
                            FirmwareDataEventWrapper(PodFirmwareUpgrade_Failure_InBootloaderMode);

                            podActionQueue.AddConnectOrDisconnect(null);
                            ChangeState_Pod(PodState.Connected);
                            break;
                        case PodState.BootLoaderEnd:
                            ResetPodBLSettings();
                            FirmwareDataEventWrapper(PodFirmwareUpgrade_Failure_LeavingBootloaderMode);

                            podActionQueue.AddConnectOrDisconnect(null);
                            ChangeState_Pod(PodState.Connected);
                            break;
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
