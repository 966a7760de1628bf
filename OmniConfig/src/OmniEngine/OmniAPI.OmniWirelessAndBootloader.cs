/*
 * Routes responses from the Omni's serial and USB threads through three state-specific handlers.
 * One applies a pending raft configuration change and resets a radio. One sets up wireless pods
 * one pipe at a time. One streams radio firmware through the bootloader. Each handler runs as a
 * chain: a response is turned into a typed message, shared fields of the partial class are
 * updated, and the next request goes to OMNI_SERIAL_THREAD, whose reply re-enters the same
 * handler. The pod chain uses the wirelessPipesToInit queue and currentWirelessPod; the firmware
 * chain uses the sentence list, its index, last_ack, an attempt counter and three timers for
 * delays and timeouts.
 */
using System;
using System.Linq;
using System.Timers;
using OmniCommon;
using OmniCommon.Messages;
using OmniEngine.Threads;

namespace OmniEngine
{
    internal partial class OmniAPI
    {
        /// <summary>
        /// Handles messages while a raft configuration change is pending in
        /// OmniRaftUnivChange_Most. The configuration read from the hub is combined with the change
        /// and written back. The hub record is then refreshed and saved and a radio is reset. When
        /// the reset answers, the pending change is cleared and the state returns to Connected.
        /// Message types with no case here are dropped.
        /// </summary>
        private void ProcessMessage_OmniChangeMostRaftUnivConfig(OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                // Reading back the hub's configuration is the first step of the change; only the
                // hub's own pipe 0 continues it, and replies from other pipes do nothing.
                case MessageType.OmniGetRaftConfigurationMessageResponse:
                {
                    switch (msg.Pipe)
                    {
                        case 0:
                        {
                            // Both a current hub and a pending change are needed; without either,
                            // no set request is sent and the chain stops here. The set message is
                            // built from the configuration just received together with the pending
                            // change.
                            if (currentOmni != null && OmniRaftUnivChange_Most != null)
                                SendRequest(OMNI_SERIAL_THREAD, new OmniSetRaftConfigurationMessage(msg, OmniRaftUnivChange_Most));
                            break;
                        }
                    }
                    break;
                }
                case MessageType.OmniSetRaftConfigurationMessageResponse:
                {
                    switch (msg.Pipe)
                    {
                        case 0:
                        {
                            // Re-reads the raw response as a set-configuration message so its info
                            // can be copied onto the hub record.
                            OmniSetRaftConfigurationMessage normalizedMsg = new OmniSetRaftConfigurationMessage(msg);
                            if (currentOmni != null)
                            {
                                currentOmni.SetInfo(normalizedMsg.GetInfo());
                                // The radio settings version is recomputed from
                                // cData.RadioSettingsList. Listeners are then told of the new hub
                                // info, and the config data is saved before the radio reset is
                                // requested.
                                currentOmni.SetRadioSettingsVersionNumber(cData.RadioSettingsList);
                                OmniInfoEventWrapper(currentOmni);
                                cData.Save();

                                // Maps the pipe to the radio to reset: pipe 0 gives RadioNumber_2,
                                // pipe 8 gives RadioNumber_1, and any other pipe keeps the
                                // RadioNumber_2 default. Inside this case the pipe is 0, so
                                // RadioNumber_2 is reset.
                                RadioNumber rn = RadioNumber.RadioNumber_2;
                                switch (msg.Pipe)
                                {
                                    case 0:
                                        rn = RadioNumber.RadioNumber_2;
                                        break;
                                    case 8:
                                        rn = RadioNumber.RadioNumber_1;
                                        break;
                                }
                                
                                // The answer to this reset, OmniResetRadioMessageResponse on pipe
                                // 0, is what ends the change.
                                SendRequest(OMNI_SERIAL_THREAD, new OmniResetRadioMessage(rn));
                            }
                            break;
                        }
                    }
                    break;
                }
                case MessageType.OmniResetRadioMessageResponse:
                {
                    switch (msg.Pipe)
                    {
                        case 0:
                        {
                            if (currentOmni != null)
                            {
                                // Clearing the pending change marks it as applied, and the state
                                // then returns to Connected. Without a current hub both are
                                // skipped.
                                OmniRaftUnivChange_Most = null;
                                ChangeState_Omni(OmniState.Connected);
                            }
                            break;
                        }
                    }
                    break;
                }
                case MessageType.OmniBoardInfoMessageResponse:
                {
                    // Board info from pipe 0 refreshes the hub record, raises the info event and
                    // saves. Replies from any other pipe are only appended to wirelessPodMessages.
                    OmniBoardInfoMessage normalizedMsg = new OmniBoardInfoMessage(msg);
                    switch (msg.Pipe)
                    {
                        case 0:
                        {
                            if (currentOmni != null)
                            {
                                ((OmniData)currentOmni).SetInfo(normalizedMsg.GetInfo());
                                OmniInfoEventWrapper(currentOmni);
                                cData.Save();
                            }
                            break;
                        }
                        default:
                            wirelessPodMessages.Add(normalizedMsg);
                            break;
                    }
                    break;
                }
                case MessageType.OmniGetRSSIMessageResponse:
                {
                    switch (msg.Pipe)
                    {
                        case 0:
                        if (currentOmni != null)
                        {
                            OmniGetRSSIMessage normalizedMsg = new OmniGetRSSIMessage(msg);

                            // Pods are found by their pipe, stored as a string, so "1", "2" and
                            // "3" match RSSI_Pod1, RSSI_Pod2 and RSSI_Pod3. A pod that is missing
                            // or not connected keeps its old RSSI and gets no event.
                            CompletePodData cpd = wirelessPodInfo.Find(it => it.Pipe == "1");
                            if (cpd != null)
                                if (cpd.Connected)
                                {
                                    cpd.RSSI = normalizedMsg.RSSI_Pod1;
                                    // Each connected pod raises its own update event with its MAC
                                    // address, battery life, charging flag and new RSSI.
                                    PodUpdateEventWrapper(cpd.MACAddress, cpd.BatteryLife, cpd.BatteryCharging, cpd.RSSI);
                                }

                            cpd = wirelessPodInfo.Find(it => it.Pipe == "2");
                            if (cpd != null)
                                if (cpd.Connected)
                                {
                                    cpd.RSSI = normalizedMsg.RSSI_Pod2;
                                    PodUpdateEventWrapper(cpd.MACAddress, cpd.BatteryLife, cpd.BatteryCharging, cpd.RSSI);
                                }

                            cpd = wirelessPodInfo.Find(it => it.Pipe == "3");
                            if (cpd != null)
                                if (cpd.Connected)
                                {
                                    cpd.RSSI = normalizedMsg.RSSI_Pod3;
                                    PodUpdateEventWrapper(cpd.MACAddress, cpd.BatteryLife, cpd.BatteryCharging, cpd.RSSI);
                                }
                        }

                        break;
                    }
                    break;
                }
                case MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse:
                {
                    // Only a change from enabled movement to disabled movement is applied. In any
                    // other SAP status the notification is ignored, so the info event and log
                    // entry come once per transition.
                    if (currentOmni.SAPStatus == SecureAuthenticationProtocolStatus.Secure_EnabledMovement)
                    {
                        currentOmni.SAPStatus = SecureAuthenticationProtocolStatus.Secure_DisabledMovement;
                        OmniInfoEventWrapper(currentOmni);
                        WriteToFile_IOI_Message("Movement Disabled (HW Notification)");
                    }
                    break;
                }
                // These message types need no action while the raft change is in progress and are
                // dropped.
                case MessageType.OmniConnectMessageResponse:
                case MessageType.OmniConnectSerialMessageResponse:
                case MessageType.OmniCheckUSBMessageResponse:
                case MessageType.OmniDataStreamStatusMessageResponse:
                case MessageType.OmniDataStreamDestinationMessageResponse:
                case MessageType.OmniBluetoothMessageResponse:
                case MessageType.OmniSendBluetoothMessageMessageResponse:
                case MessageType.OmniGetRaftSignalInfoMessageResponse:
                case MessageType.OmniGetRaftAddressMessageResponse:
                case MessageType.OmniRaftLinkTestMessageResponse:
                case MessageType.OmniSetRawDataMessageResponse:
                case MessageType.OmniSetRawData:
                case MessageType.OmniFirmwareDataMessageResponse:
                case MessageType.OmniSetMotionData:
                case MessageType.OmniDisableBootloaderModeMessageResponse:
                case MessageType.OmniEnableBootloaderModeMessage:
                case MessageType.OmniDisableBootloaderModeMessage:
                case MessageType.OmniPodBatteryLifeMessageResponse:
                case MessageType.OmniMotionData:
                case MessageType.OmniRawData:
                case MessageType.OmniCheckAllUSBMessageResponse:
                case MessageType.OmniSetMotionThresholdMessageResponse:
                case MessageType.OmniSetHubHeightOffsetMessageResponse:
                case MessageType.OmniGetSignalLevelsMessageResponse:
                case MessageType.OmniSetHubTimeoutMessageResponse:
                case MessageType.OmniSetDistanceThresholdMessageResponse:
                case MessageType.OmniGetBootloaderVersionMessageResponse:
                    break;
                // A plain disconnect and an errored Bluetooth disconnect are handled the same way
                // except for the Errored flag, which is true only for BT_Disconnected_Errored. The
                // state is switched first, then the serial thread is told.
                case MessageType.OmniDisconnectedMessageResponse:
                case MessageType.BT_Disconnected_Errored:
                {
                    ChangeState_Omni(OmniState.Disconnected);
                    SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage {Errored = (msg.MsgType == MessageType.BT_Disconnected_Errored)});
                    break;
                }
                case MessageType.OmniShutdownMessage:
                {
                    // Shutdown stops every thread managed by threadMgr.
                    threadMgr.StopAllThreads();
                    break;
                }
            }
        }

        /// <summary>
        /// Handles messages while wireless pods are being set up. Pipes still to be set up wait in
        /// wirelessPipesToInit, and only the pipe at its head is served. Each pod goes through
        /// board info, raft address, raft configuration, an optional serial number, and battery
        /// life; then its pipe is dequeued and board info for the next pipe is requested. When the
        /// queue is empty an RSSI request follows, and its answer moves the hub to Connected.
        /// </summary>
        private void ProcessMessage_OmniInitializeWireless(OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                case MessageType.OmniBoardInfoMessageResponse:
                {
                    // Pipe 0 is the hub itself and only refreshes its stored info. Replies from
                    // other pipes belong to the pod chain.
                    OmniBoardInfoMessage normalizedMsg = new OmniBoardInfoMessage(msg);
                    switch (msg.Pipe)
                    {
                        case 0:
                        {
                            if (currentOmni != null)
                            {
                                ((OmniData)currentOmni).SetInfo(normalizedMsg.GetInfo());
                                OmniInfoEventWrapper(currentOmni);
                                cData.Save();
                            }
                            break;
                        }
                        default:
                        {
                            // A pod reply is used only when it comes from the pipe at the head of
                            // the queue. A reply from another pipe, or one that arrives with the
                            // queue empty, is logged and the chain waits.
                            if (wirelessPipesToInit.Count > 0)
                            {
                                if (msg.Pipe == wirelessPipesToInit.Peek())
                                {
                                    // A firmware version of "00" or "FF" (any letter case) is
                                    // treated as no valid reply, and the same board info request
                                    // is resent until PodFWRetryCount exceeds PodFWRetryMax. For
                                    // example, with PodFWRetryMax 2 and the count starting at 0,
                                    // the first and second bad replies trigger resends and the
                                    // third records the pod as failed.
                                    if (normalizedMsg.FirmwareVersion == "00" || normalizedMsg.FirmwareVersion.ToUpper() == "FF")
                                    {
                                        PodFWRetryCount++;
                                        if (PodFWRetryCount > PodFWRetryMax)
                                        {
                                            // Once the retries run out, the pod is still listed in
                                            // wirelessPodInfo as connected. It carries only its
                                            // pipe and FailedRadioCommunication, and the counter
                                            // is reset for the next pipe.
                                            currentWirelessPod = new CompletePodData
                                            {
                                                Pipe = msg.Pipe.ToString(),
                                                ComPort = string.Empty,
                                                Connected = true,
                                                ErrorState = OmniErrors.FailedRadioCommunication
                                            };
                                            wirelessPodInfo.Add(currentWirelessPod);
                                            WriteToFile_IOI_Message("Pod Connected (wireless) in error state; Failed to get valid firmware version, pipe: " + msg.Pipe);
                                            currentWirelessPod = null;
                                            PodFWRetryCount = 0;
                                            cData.Save();

                                            // Dequeuing and requesting the next pipe here matches
                                            // the end of the battery-life step, so a failed pod
                                            // does not hold up the remaining pipes. With none
                                            // left, the RSSI request closes setup.
                                            wirelessPipesToInit.Dequeue();
                                            if (wirelessPipesToInit.Count > 0)
                                                SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage { Pipe = wirelessPipesToInit.Peek() });
                                            else
                                                SendRequest(OMNI_SERIAL_THREAD, new OmniGetRSSIMessage());
                                        }
                                        else
                                            SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage { Pipe = msg.Pipe });
                                    }
                                    else
                                    {
                                        // A valid board info reply starts a fresh pod record in
                                        // currentWirelessPod, which is filled step by step until
                                        // battery life; ComPort is left empty for wireless pods.
                                        currentWirelessPod = new CompletePodData
                                        {
                                            Pipe = msg.Pipe.ToString(),
                                            ComPort = string.Empty,
                                            Connected = true,
                                        };
                                        currentWirelessPod.SetInfo(normalizedMsg.GetInfo());
                                        // Next step of the chain: the pod's raft address on the
                                        // same pipe.
                                        SendRequest(OMNI_SERIAL_THREAD, new OmniGetRaftAddressMessage { Pipe = msg.Pipe });
                                    }
                                }
                                else
                                    WriteToFile_IOI_Message("multiple pods issue, wrong pipe");
                            }
                            else
                                WriteToFile_IOI_Message("multiple pods issue, no pipes");
                            break;
                        }
                    }

                    break;
                }
                case MessageType.OmniGetRaftAddressMessageResponse:
                {
                    switch (msg.Pipe)
                    {
                        // Pipe 0 answers to this request are ignored while pods are being set up.
                        case 0:
                        {
                            break;
                        }
                        default:
                        {
                            if (wirelessPipesToInit.Count > 0)
                            {
                                if (msg.Pipe == wirelessPipesToInit.Peek())
                                {
                                    // Reaching this step means the board info was valid, so the
                                    // firmware retry counter is cleared here.
                                    PodFWRetryCount = 0;
                                    OmniGetRaftAddressMessage normalizedMsg = new OmniGetRaftAddressMessage(msg);
                                    // If currentWirelessPod is null, a new record for this pipe is
                                    // started, so this step does not depend on the board info step
                                    // having created one.
                                    if (currentWirelessPod == null)
                                        currentWirelessPod = new CompletePodData
                                        {
                                            Pipe = msg.Pipe.ToString(),
                                            ComPort = string.Empty,
                                            Connected = true,
                                        };
                                    ((PodData)currentWirelessPod).SetInfo(normalizedMsg.GetInfo());
                                    // Next step: the raft configuration for the same pipe.
                                    SendRequest(OMNI_SERIAL_THREAD, new OmniGetRaftConfigurationMessage { Pipe = msg.Pipe });
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
                case MessageType.OmniGetRaftConfigurationMessageResponse:
                {
                    switch (msg.Pipe)
                    {
                        case 0:
                        {
                            break;
                        }
                        default:
                        {
                            if (wirelessPipesToInit.Count > 0)
                            {
                                if (msg.Pipe == wirelessPipesToInit.Peek())
                                {
                                    OmniGetRaftConfigurationMessage normalizedMsg = new OmniGetRaftConfigurationMessage(msg);
                                    if (currentWirelessPod == null)
                                        currentWirelessPod = new CompletePodData
                                        {
                                            Pipe = msg.Pipe.ToString(),
                                            ComPort = string.Empty,
                                            Connected = true,
                                        };
                                    currentWirelessPod.SetInfo(normalizedMsg.GetInfo());

                                    // The firmware version is read as two hex fields separated by
                                    // a dot. A major field of "00" with a minor field below 0x0C
                                    // skips the serial-number request and goes straight to battery
                                    // life. For example, "00.0B" gives 11 and skips it, while
                                    // "00.0C" or "01.02" ask for the serial number. A version that
                                    // does not split into exactly two fields also asks for it.
                                    string[] split = currentWirelessPod.FirmwareVersion.Split(new[] { '.' });
                                    if (split.Length == 2)
                                    {
                                        if (split[0] == "00" && (Convert.ToUInt32(split[1], 16) < 12))
                                        {
                                            SendRequest(OMNI_SERIAL_THREAD, new OmniPodBatteryLifeMessage { Pipe = msg.Pipe });
                                        }
                                        else
                                        {
                                            SendRequest(OMNI_SERIAL_THREAD, new OmniPodGetSerialNumberMessage { Pipe = msg.Pipe });
                                        }
                                    }
                                    else
                                    {
                                        SendRequest(OMNI_SERIAL_THREAD, new OmniPodGetSerialNumberMessage { Pipe = msg.Pipe });
                                    }
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
                case MessageType.OmniPodGetSerialNumberMessageResponse:
                {
                    switch (msg.Pipe)
                    {
                        case 0:
                        {
                            break;
                        }
                        default:
                        {
                            if (wirelessPipesToInit.Count > 0)
                            {
                                if (msg.Pipe == wirelessPipesToInit.Peek())
                                {
                                    OmniPodGetSerialNumberMessage normalizedMsg = new OmniPodGetSerialNumberMessage(msg);
                                    if (currentWirelessPod == null)
                                        currentWirelessPod = new CompletePodData
                                        {
                                            Pipe = msg.Pipe.ToString(),
                                            ComPort = string.Empty,
                                            Connected = true,
                                        };
                                    // The serial number is stored before battery life is
                                    // requested; on every path battery life is the last step for a
                                    // pod.
                                    currentWirelessPod.SerialNumber = normalizedMsg.SerialNumber;
                                    SendRequest(OMNI_SERIAL_THREAD, new OmniPodBatteryLifeMessage { Pipe = msg.Pipe });
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
                case MessageType.OmniPodBatteryLifeMessageResponse:
                {
                    switch (msg.Pipe)
                    {
                        case 0:
                        {
                            break;
                        }
                        default:
                        {
                            if (wirelessPipesToInit.Count > 0)
                            {
                                if (msg.Pipe == wirelessPipesToInit.Peek())
                                {
                                    // With no record under construction, the battery reply is not
                                    // stored, but the pipe is still dequeued below so the chain
                                    // moves on.
                                    if (currentWirelessPod != null)
                                    {
                                        OmniPodBatteryLifeMessage normalizedMsg = new OmniPodBatteryLifeMessage(msg);
                                        currentWirelessPod.SetInfo(normalizedMsg.GetInfo());
                                        
                                        // A pod whose MAC address is already in podInfo is neither
                                        // added to wirelessPodInfo nor to the saved list.
                                        // Otherwise cData.PodList is searched: a new MAC is
                                        // appended as this record, while a known MAC is updated
                                        // from it and the saved object takes its place, so
                                        // wirelessPodInfo and cData.PodList hold the same
                                        // instance.
                                        CompletePodData parentPod = podInfo.Find(p => p.MACAddress == currentWirelessPod.MACAddress);
                                        if (parentPod == null)
                                        {
                                            parentPod = (CompletePodData)cData.PodList.Find(p => p.MACAddress == currentWirelessPod.MACAddress);
                                            if (parentPod == null)
                                            {
                                                cData.PodList.Add(currentWirelessPod);
                                            }
                                            else
                                            {
                                                parentPod.Update(currentWirelessPod);
                                                currentWirelessPod = parentPod;
                                            }

                                            wirelessPodInfo.Add(currentWirelessPod);
                                            WriteToFile_IOI_Message("Pod Connected (wireless); " + currentWirelessPod.GetSettingsString_Wireless());
                                        }
                                        // The record is cleared so the next pipe starts fresh, and
                                        // cData.Save persists any list change made above.
                                        currentWirelessPod = null;
                                        cData.Save();
                                    }
                                    // The pipe is dequeued only after the head pipe's battery
                                    // reply, so each pod is finished before board info for the
                                    // next pipe is requested.
                                    wirelessPipesToInit.Dequeue();
                                    if (wirelessPipesToInit.Count > 0)
                                        SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage { Pipe = wirelessPipesToInit.Peek() });
                                    else
                                        SendRequest(OMNI_SERIAL_THREAD, new OmniGetRSSIMessage());
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
                case MessageType.OmniGetRSSIMessageResponse:
                {
                    switch (msg.Pipe)
                    {
                        case 0:
                        // Final step of setup. RSSI values are stored for connected pods on pipes
                        // "1" to "3" without per-pod events, then one pod info event is raised if
                        // any wireless pod was recorded, and the hub becomes Connected. Without a
                        // current hub nothing changes and the state stays as it was.
                        if (currentOmni != null)
                        {
                            OmniGetRSSIMessage normalizedMsg = new OmniGetRSSIMessage(msg);

                            CompletePodData cpd = wirelessPodInfo.Find(it => it.Pipe == "1");
                            if (cpd != null)
                                if (cpd.Connected)
                                    cpd.RSSI = normalizedMsg.RSSI_Pod1;

                            cpd = wirelessPodInfo.Find(it => it.Pipe == "2");
                            if (cpd != null)
                                if (cpd.Connected)
                                    cpd.RSSI = normalizedMsg.RSSI_Pod2;

                            cpd = wirelessPodInfo.Find(it => it.Pipe == "3");
                            if (cpd != null)
                                if (cpd.Connected)
                                    cpd.RSSI = normalizedMsg.RSSI_Pod3;

                            if (wirelessPodInfo.Count != 0)
                                PodInfoEventWrapper();
                            ChangeState_Omni(OmniState.Connected);

                        }

                        break;
                    }
                    break;
                }
                case MessageType.OmniMotionData:
                {
                    switch (msg.Pipe)
                    {
                        case 0:
                            // Motion and raw data from the hub keep flowing during pod setup and
                            // go to the regular handlers.
                            ProcessMotionData(msg);
                            break;
                    }
                    break;
                }
                case MessageType.OmniRawData:
                {
                    switch (msg.Pipe)
                    {
                        case 0:
                            ProcessRawData(msg);
                            break;
                    }
                    break;
                }
                case MessageType.OmniBluetoothMessageResponse:
                {
                    switch (msg.Pipe)
                    {
                        case 0:
                        {
                            if (currentOmni != null)
                            {
                                OmniBluetoothMessage normalizedMsg = new OmniBluetoothMessage(msg);
                                // The hub's Bluetooth state is copied from the reply, and
                                // listeners are informed through the info event.
                                currentOmni.BTState = normalizedMsg.State;
                                OmniInfoEventWrapper(currentOmni);
                            }
                            
                            break;
                        }
                    }
                    break;
                }
                case MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse:
                {
                    // Same one-way change from enabled to disabled movement as in the raft change
                    // handler, with the same event and log entry.
                    if (currentOmni.SAPStatus == SecureAuthenticationProtocolStatus.Secure_EnabledMovement)
                    {
                        currentOmni.SAPStatus = SecureAuthenticationProtocolStatus.Secure_DisabledMovement;
                        OmniInfoEventWrapper(currentOmni);
                        WriteToFile_IOI_Message("Movement Disabled (HW Notification)");
                    }
                    break;
                }
                // Message types that need no action while pods are being set up are dropped here.
                case MessageType.OmniConnectMessageResponse:
                case MessageType.OmniConnectSerialMessageResponse:
                case MessageType.OmniCheckUSBMessageResponse:
                case MessageType.OmniDataStreamStatusMessageResponse:
                case MessageType.OmniDataStreamDestinationMessageResponse:
                case MessageType.OmniGetRaftSignalInfoMessageResponse:
                case MessageType.OmniSetMotionThresholdMessageResponse:
                case MessageType.OmniSendBluetoothMessageMessageResponse:
                case MessageType.OmniRaftLinkTestMessageResponse:
                case MessageType.OmniSetRaftConfigurationMessageResponse:
                case MessageType.OmniResetRadioMessageResponse:
                case MessageType.OmniSetRawDataMessageResponse:
                case MessageType.OmniSetRawData:
                case MessageType.OmniFirmwareDataMessageResponse:
                case MessageType.OmniSetMotionData:
                case MessageType.OmniDisableBootloaderModeMessageResponse:
                case MessageType.OmniEnableBootloaderModeMessage:
                case MessageType.OmniDisableBootloaderModeMessage:
                case MessageType.OmniCheckAllUSBMessageResponse:
                case MessageType.OmniSetHubHeightOffsetMessageResponse:
                case MessageType.OmniGetSignalLevelsMessageResponse:
                case MessageType.OmniSetHubTimeoutMessageResponse:
                case MessageType.OmniSetDistanceThresholdMessageResponse:
                case MessageType.OmniGetBootloaderVersionMessageResponse:
                    break;
                // Disconnect handling matches the raft change handler: Errored is true only for
                // BT_Disconnected_Errored.
                case MessageType.OmniDisconnectedMessageResponse:
                case MessageType.BT_Disconnected_Errored:
                {
                    ChangeState_Omni(OmniState.Disconnected);
                    SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage {Errored = (msg.MsgType == MessageType.BT_Disconnected_Errored)});
                    break;
                }
                case MessageType.OmniShutdownMessage:
                {
                    threadMgr.StopAllThreads();
                    break;
                }
            }
        }

        /// <summary>
        /// Drives a radio firmware upgrade; only pipe 0 messages are handled. Preparation:
        /// OmniSetMotionData turns raw data off, OmniSetRawData sends the upgrade command once and
        /// arms a start timeout, and OmniEnableBootloaderModeMessage arms a short delay before the
        /// first firmware sentence. Each acknowledged sentence triggers the next. After the last
        /// one, bootloader mode is disabled and the radio restart is followed through timers and
        /// the disconnect, ending with a USB check. Progress strings read name;step;total, or for
        /// installing, text;sentence;count;attempt.
        /// </summary>
        private void ProcessMessage_OmniBootLoader(OmniBaseMessage msg)
        {
            switch (msg.Pipe)
            {
                case 0:
                {
                    switch (msg.MsgType)
                    {
                        case MessageType.OmniSetMotionData:
                        {
                            FirmwareDataEventWrapper("Radio.Preparing;2;5");
                            // Turns every raw data stream off; the next step of the sequence
                            // reacts to OmniSetRawData.
                            SendRequest(OMNI_SERIAL_THREAD, new OmniSetRawDataMessage(RawDataSelection.AllOff()));
                            break;
                        }
                        case MessageType.OmniSetRawData:
                        {
                            // AlreadySentStartBLFlag makes the upgrade command go out only once,
                            // even if OmniSetRawData arrives again.
                            if (AlreadySentStartBLFlag)
                                return;
                            FirmwareDataEventWrapper("Radio.Preparing;3;5");
                            SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniUpgradeRadioMessage(RadioToUpgrade));
                            AlreadySentStartBLFlag = true;
                            // Any earlier start timer is stopped before a new one replaces it, so
                            // only one start timeout can fire. If OmniEnableBootloaderModeMessage
                            // does not arrive within OmniRadioStartMsgDelay, the elapsed handler
                            // reports a failure and disconnects.
                            if (omniRadio_BL_StartMsg_Timer != null)
                                omniRadio_BL_StartMsg_Timer.Stop();
                            omniRadio_BL_StartMsg_Timer = null;
                            omniRadio_BL_StartMsg_Timer = new Timer(OmniRadioStartMsgDelay);
                            omniRadio_BL_StartMsg_Timer.Elapsed += omniRadio_BL_StartMsg_Timer_Elapsed;
                            omniRadio_BL_StartMsg_Timer.Start();
                            break;
                        }
                        case MessageType.OmniEnableBootloaderModeMessage:
                        {
                            // Bootloader mode has been entered, so the start timeout is cancelled
                            // before it can fire.
                            if (omniRadio_BL_StartMsg_Timer != null)
                                omniRadio_BL_StartMsg_Timer.Stop();
                            omniRadio_BL_StartMsg_Timer = null;

                            // With firmware sentences loaded, the first one is sent by the timer
                            // handler after OmniRadio1stMessageDelay rather than at once. With
                            // none loaded, the upgrade is reported as a file read failure, the hub
                            // is disconnected and the USB thread is asked to run a USB check.
                            if (omniFirmwareSentences != null && omniFirmwareSentences.Count > 0)
                            {
                                omniRadio_BL_1stMsg_Timer = new Timer(OmniRadio1stMessageDelay);
                                omniRadio_BL_1stMsg_Timer.Elapsed += omniRadio_BL_1stMsg_Timer_Elapsed;
                                omniRadio_BL_1stMsg_Timer.Start();

                                FirmwareDataEventWrapper("Radio.Preparing;4;5");
                            }
                            else
                            {
                                FirmwareDataEventWrapper(OmniRadioFirmwareUpgrade_Failure_ReadDataFromFile);

                                ChangeState_Omni(OmniState.Disconnected);

                                SendRequestWithoutFollowUp(OMNI_USB_THREAD, new OmniCheckUSBMessage());
                            }
                            break;
                        }
                        case MessageType.OmniFirmwareDataMessageResponse:
                        {
                            // The acknowledgement byte is read by casting the message directly. A
                            // last_ack of 255 means no acknowledgement has been accepted yet.
                            byte ack = ((OmniFirmwareDataMessage) msg).ack;
                            // The first acknowledgement is accepted whatever its value and becomes
                            // the base of the sequence. The index then steps past sentence 0,
                            // which the first-message timer sent, and sentence 1 is sent with the
                            // attempt count at 1.
                            if (last_ack == 255)
                            {
                                last_ack = ack;
                                omniFirmwareSentenceIndex++;
                                omniBootloaderDataAttempt = 1;
                                SendRequest(OMNI_SERIAL_THREAD, new OmniFirmwareDataMessage(omniFirmwareSentences[omniFirmwareSentenceIndex]));
                                FirmwareDataEventWrapper(string.Format("{0};{1};{2};1", OmniRadioFirmwareUpgrade_Installing, (omniFirmwareSentenceIndex + 1), omniFirmwareSentences.Count));
                            }
                            else if (ack == (last_ack + 1)%8)
                            {
                                // Each later acknowledgement must be the previous one plus one,
                                // modulo 8: after 6 comes 7, and after 7 comes 0. A matching ack
                                // while sentences remain sends the next one and resets the attempt
                                // count to 1.
                                if (omniFirmwareSentenceIndex + 1 < omniFirmwareSentences.Count)
                                {
                                    last_ack = ack;
                                    omniFirmwareSentenceIndex++;
                                    omniBootloaderDataAttempt = 1;
                                    SendRequest(OMNI_SERIAL_THREAD, new OmniFirmwareDataMessage(omniFirmwareSentences[omniFirmwareSentenceIndex]));
                                    FirmwareDataEventWrapper(string.Format("{0};{1};{2};1", OmniRadioFirmwareUpgrade_Installing, (omniFirmwareSentenceIndex + 1), omniFirmwareSentences.Count));
                                }
                                else
                                {
                                    // After the last sentence is acknowledged, the upgrade fields
                                    // are reset (index 0, no sentences, last_ack 255) so a later
                                    // upgrade starts fresh, and bootloader mode is disabled with
                                    // success.
                                    omniFirmwareSentenceIndex = 0;
                                    omniFirmwareSentences = null;
                                    last_ack = 255;
                                    omniBootloaderDataAttempt = 1;
                                    SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisableBootloaderModeMessage {UpgradeSucceeded = true});

                                    FirmwareDataEventWrapper("Radio.Restarting;1;5");


                                    // Set up timer to wait for last step
                                    omniRadio_BL_LastMsg_Timer = new Timer(OmniRadioLastMsgDelay_ErrorTimeout);
                                    // If OmniDisableBootloaderModeMessageResponse does not arrive
                                    // within OmniRadioLastMsgDelay_ErrorTimeout, the error-timeout
                                    // handler disconnects and reports a timeout failure.
                                    omniRadio_BL_LastMsg_Timer.Elapsed += omniRadio_BL_LastMsg_Timer_Elapsed_ErrorTimeout;
                                    omniRadio_BL_LastMsg_Timer.Start();
                                }
                            }
                            else
                            {
                                // Any other ack value counts as a failed transfer of the current
                                // sentence. Each sentence starts at attempt 1, so it is resent at
                                // attempts 2 and 3; the next mismatch makes 4, which aborts the
                                // upgrade with bootloader mode disabled as failed.
                                omniBootloaderDataAttempt++;
                                if (omniBootloaderDataAttempt > 3)
                                {
                                    FirmwareDataEventWrapper(OmniRadioFirmwareUpgrade_Failure_SendData);

                                    SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisableBootloaderModeMessage {UpgradeSucceeded = false});
                                }
                                else
                                {
                                    // The same sentence is sent again, and the progress report
                                    // carries the current attempt number as its last field.
                                    SendRequest(OMNI_SERIAL_THREAD, new OmniFirmwareDataMessage(omniFirmwareSentences[omniFirmwareSentenceIndex]));
                                    FirmwareDataEventWrapper(string.Format("{0};{1};{2};{3}", OmniRadioFirmwareUpgrade_Installing, omniFirmwareSentenceIndex + 1, omniFirmwareSentences.Count, omniBootloaderDataAttempt));
                                }
                            }

                            break;
                        }

                        case MessageType.OmniDisableBootloaderModeMessageResponse:
                        {
                            // The error timeout is stopped and replaced by the regular
                            // OmniRadioLastMsgDelay timer, so the timeout cannot fire once the
                            // response has arrived.
                            if (omniRadio_BL_LastMsg_Timer != null)
                                omniRadio_BL_LastMsg_Timer.Stop();
                            omniRadio_BL_LastMsg_Timer = null;
                            omniRadio_BL_LastMsg_Timer = new Timer(OmniRadioLastMsgDelay);
                            omniRadio_BL_LastMsg_Timer.Elapsed += omniRadio_BL_LastMsg_Timer_Elapsed;
                            omniRadio_BL_LastMsg_Timer.Start();


                            FirmwareDataEventWrapper("Radio.Restarting;3;5");
                            break;
                        }
                        case MessageType.OmniDisableBootloaderModeMessage:
                        {
                            // The message is cast directly to read UpgradeSucceeded. On success
                            // only progress is reported; on failure the hub is disconnected and
                            // the serial thread is told of an errored disconnect.
                            OmniDisableBootloaderModeMessage normalizedMsg = (OmniDisableBootloaderModeMessage) msg;
                            if (normalizedMsg.UpgradeSucceeded)
                            {
                                FirmwareDataEventWrapper("Radio.Restarting;2;5");
                            }
                            else
                            {
                                ChangeState_Omni(OmniState.Disconnected);

                                SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage {Errored = true});
                            }
                            break;
                        }
                        case MessageType.OmniConnectMessageResponse:
                        case MessageType.OmniConnectSerialMessageResponse:
                        case MessageType.OmniBoardInfoMessageResponse:
                        case MessageType.OmniCheckUSBMessageResponse:
                        case MessageType.OmniMotionData:
                        case MessageType.OmniDataStreamStatusMessageResponse:
                        case MessageType.OmniDataStreamDestinationMessageResponse:
                        case MessageType.OmniBluetoothMessageResponse:
                        case MessageType.OmniSendBluetoothMessageMessageResponse:
                        case MessageType.OmniGetRaftSignalInfoMessageResponse:
                        case MessageType.OmniGetRaftAddressMessageResponse:
                        case MessageType.OmniRaftLinkTestMessageResponse:
                        case MessageType.OmniGetRaftConfigurationMessageResponse:
                        case MessageType.OmniSetRaftConfigurationMessageResponse:
                        case MessageType.OmniResetRadioMessageResponse:
                        case MessageType.OmniPodBatteryLifeMessageResponse:
                        case MessageType.OmniGetRSSIMessageResponse:
                        case MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse:
                        case MessageType.OmniCheckAllUSBMessageResponse:
                        case MessageType.OmniSetHubHeightOffsetMessageResponse:
                        case MessageType.OmniGetSignalLevelsMessageResponse:
                        case MessageType.OmniSetHubTimeoutMessageResponse:
                        case MessageType.OmniSetDistanceThresholdMessageResponse:
                        case MessageType.OmniSetMotionThresholdMessageResponse:
                        case MessageType.OmniSetRawDataMessageResponse:
                        case MessageType.OmniRawData:
                        case MessageType.OmniGetBootloaderVersionMessageResponse:
                            break;
                        // A Bluetooth error during the upgrade disconnects the hub and sends the
                        // serial thread a disconnect with Errored set to false.
                        case MessageType.BT_Disconnected_Errored:
                        {
                            ChangeState_Omni(OmniState.Disconnected);

                            SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage { Errored = false });
                            break;
                        }
                        case MessageType.OmniDisconnectedMessageResponse:
                        {
                            // The outcome depends on the thread that reported the disconnect. From
                            // the USB thread it just disconnects and notifies the serial thread.
                            // From any other thread it completes the restart at step 5 of 5 and
                            // asks the USB thread to check for the device again.
                            switch (msg.Thread)
                            {
                                case OMNI_USB_THREAD:
                                {
                                    ChangeState_Omni(OmniState.Disconnected);

                                    SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage {Errored = false});
                                    break;
                                }
                                default:
                                {
                                    FirmwareDataEventWrapper("Radio.Restarting;5;5");
                                    ChangeState_Omni(OmniState.Disconnected);

                                    SendRequestWithoutFollowUp(OMNI_USB_THREAD, new OmniCheckUSBMessage());
                                    break;
                                }
                            }
                            break;
                        }
                        case MessageType.OmniShutdownMessage:
                        {
                            threadMgr.StopAllThreads();
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Runs once OmniRadio1stMessageDelay has passed. It stops and drops its timer, since a
        /// System.Timers.Timer repeats by default, then sends sentence 0. The progress line uses
        /// omniFirmwareSentenceIndex, which the finishing path resets to 0. The next sentence is
        /// sent when its acknowledgement reaches ProcessMessage_OmniBootLoader.
        /// </summary>
        private void omniRadio_BL_1stMsg_Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            omniRadio_BL_1stMsg_Timer.Stop();
            omniRadio_BL_1stMsg_Timer = null;

            SendRequest(OMNI_SERIAL_THREAD, new OmniFirmwareDataMessage(omniFirmwareSentences[0]));
            FirmwareDataEventWrapper("Radio.Preparing;5;5");
            FirmwareDataEventWrapper(string.Format("{0};{1};{2};1", OmniRadioFirmwareUpgrade_Installing, omniFirmwareSentenceIndex + 1, omniFirmwareSentences.Count));
        }

        /// <summary>
        /// Fires when bootloader mode was not confirmed within OmniRadioStartMsgDelay. It takes
        /// OmniLock before clearing the timer and changing state, then reports a start failure,
        /// disconnects and asks the USB thread for a USB check.
        /// </summary>
        private void omniRadio_BL_StartMsg_Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (OmniLock)
            {
                if (omniRadio_BL_StartMsg_Timer != null)
                    omniRadio_BL_StartMsg_Timer.Stop();
                omniRadio_BL_StartMsg_Timer = null;
                FirmwareDataEventWrapper(OmniRadioFirmwareUpgrade_Failure_StartSendingData);

                ChangeState_Omni(OmniState.Disconnected);

                SendRequestWithoutFollowUp(OMNI_USB_THREAD, new OmniCheckUSBMessage());
            }
        }

        /// <summary>
        /// Fires OmniRadioLastMsgDelay after the disable-bootloader response. It tells the serial
        /// thread to disconnect with Errored set and reports step 4 of 5; the disconnect response
        /// that follows finishes the restart.
        /// </summary>
        private void omniRadio_BL_LastMsg_Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            omniRadio_BL_LastMsg_Timer.Stop();
            omniRadio_BL_LastMsg_Timer = null;

            SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage {Errored = true});
            FirmwareDataEventWrapper("Radio.Restarting;4;5");
        }

        /// <summary>
        /// Fires when no disable-bootloader response arrived within
        /// OmniRadioLastMsgDelay_ErrorTimeout after the last sentence was acknowledged. The hub is
        /// disconnected, the serial thread is told of an errored disconnect, and the timeout
        /// failure is reported.
        /// </summary>
        private void omniRadio_BL_LastMsg_Timer_Elapsed_ErrorTimeout(object sender, ElapsedEventArgs e)
        {
            if (omniRadio_BL_LastMsg_Timer != null)
                omniRadio_BL_LastMsg_Timer.Stop();
            omniRadio_BL_LastMsg_Timer = null;

            ChangeState_Omni(OmniState.Disconnected);
            SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage {Errored = true});

            FirmwareDataEventWrapper(OmniRadioFirmwareUpgrade_Failure_TimeoutOnOmni);
        }
    }
}
