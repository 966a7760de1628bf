/*
 * Handles incoming board and pod messages in three ways: while waiting for a reply, during a pod
 * battery sweep, and during a radio configuration change. Each handler switches on msg.MsgType and
 * then on msg.Pipe. Pipe 0 is the board itself, and its replies update currentOmni, raise
 * OmniInfoEventWrapper and persist through cData.Save. Other pipes are matched to entries in
 * wirelessPodInfo by their pipe number as a string. The battery handler walks Battery_PipesToCheck
 * and then asks for RSSI. The configuration handler runs get config, set config and reset radio in
 * that order, using OmniRaftUnivChange throughout and clearing it when the sequence ends.
 */
using System;
using OmniCommon;

namespace OmniEngine
{
    internal partial class OmniAPI
    {
        /// <summary>
        /// Most pipe 0 replies are copied into currentOmni, announced and saved, and many of them
        /// return the board state to Connected. Message types that have no case here, and pipes
        /// that have no inner case, are dropped without any effect.
        /// </summary>
        private void ProcessMessage_OmniWaitingForReply(OmniCommon.Messages.OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                case OmniCommon.Messages.MessageType.OmniBoardInfoMessageResponse:
                    {
                        // Parsed before the pipe switch because both the board branch and the pod
                        // branch use the same parsed message.
                        OmniCommon.Messages.OmniBoardInfoMessage received = new OmniCommon.Messages.OmniBoardInfoMessage(msg);

                        switch (msg.Pipe)
                        {
                            case 0:

                                // With no current board object the reply is simply dropped and
                                // nothing is stored or saved.
                                if (currentOmni != null)
                                {
                                    // SetInfo runs before the event so that listeners see the new
                                    // values, and Save runs last so that the updated object is
                                    // persisted.
                                    currentOmni.SetInfo(received.GetInfo());
                                    OmniInfoEventWrapper(currentOmni);
                                    cData.Save();
                                }

                                break;

                            default:

                                // Board info from a pod pipe is only queued in
                                // wirelessPodMessages. This method applies it to no pod and raises
                                // no event for it.
                                wirelessPodMessages.Add(received);

                                break;
                        }
                    }
                    break;
                // Only pipe 0 has a case in the inner switch, so version replies from any other
                // pipe are ignored.
                case OmniCommon.Messages.MessageType.Msg_GetVersionInfo:

                    switch (msg.Pipe)
                    {
                        case 0:
                            if (currentOmni != null)
                            {
                                OmniCommon.Messages.OmniVersionInfoMessage received = new OmniCommon.Messages.OmniVersionInfoMessage(msg);

                                currentOmni.SetInfo(received.GetInfo());
                                OmniInfoEventWrapper(currentOmni);
                                cData.Save();
                            }

                            break;
                    }

                    break;

                // Same pattern as the version reply: the message is parsed only when a current
                // board exists, then applied, announced and saved.
                case OmniCommon.Messages.MessageType.OmniGetRaftAddressMessageResponse:
                    switch (msg.Pipe)
                    {
                        case 0:
                            if (currentOmni != null)
                            {
                                OmniCommon.Messages.OmniGetRaftAddressMessage received = new OmniCommon.Messages.OmniGetRaftAddressMessage(msg);
                                
                                currentOmni.SetInfo(received.GetInfo());
                                OmniInfoEventWrapper(currentOmni);
                                cData.Save();
                            }

                            break;
                    }

                    break;

                // Handled exactly like the raft address response, but with the set-address message
                // type.
                case OmniCommon.Messages.MessageType.OmniPodSetsRaftAddress:
                    switch (msg.Pipe)
                    {
                        case 0:
                            if (currentOmni != null)
                            {
                                OmniCommon.Messages.OmniSetRaftAddressMessage received = new OmniCommon.Messages.OmniSetRaftAddressMessage(msg);

                                currentOmni.SetInfo(received.GetInfo());
                                OmniInfoEventWrapper(currentOmni);
                                cData.Save();
                            }

                            break;
                    }

                    break;

                case OmniCommon.Messages.MessageType.OmniGetRaftConfigurationMessageResponse:

                    switch (msg.Pipe)
                    {
                        case 0:
                            if (currentOmni != null)
                            {
                                OmniCommon.Messages.OmniGetRaftConfigurationMessage received = new OmniCommon.Messages.OmniGetRaftConfigurationMessage(msg);
                                // The second argument -1 is the same value the configuration
                                // handler passes for every update other than a channel change.
                                currentOmni.SetInfo(received.GetInfo(), -1);
                                OmniInfoEventWrapper(currentOmni);
                                cData.Save();
                            }

                            break;
                    }

                    break;
                // The set-config reply is applied the same way as the get-config reply, including
                // the -1 argument.
                case OmniCommon.Messages.MessageType.OmniSetRaftConfigurationMessageResponse:
                    switch (msg.Pipe)
                    {
                        case 0:

                            if (currentOmni != null)
                            {
                                OmniCommon.Messages.OmniSetRaftConfigurationMessage received = new OmniCommon.Messages.OmniSetRaftConfigurationMessage(msg);
                                currentOmni.SetInfo(received.GetInfo(), -1);
                                OmniInfoEventWrapper(currentOmni);
                                cData.Save();
                            }

                            break;
                    }

                    break;
                // Stores the Bluetooth state and returns the board to Connected. There is no
                // cData.Save here, so this branch does not persist BTState itself.
                case OmniCommon.Messages.MessageType.OmniBluetoothMessageResponse:
                    switch (msg.Pipe)
                    {
                        case 0:

                            if (currentOmni != null)
                            {
                                OmniCommon.Messages.OmniBluetoothMessage received = new OmniCommon.Messages.OmniBluetoothMessage(msg);

                                currentOmni.BTState = received.State;

                                OmniInfoEventWrapper(currentOmni);

                                // The state change sits inside the null check, so a reply with no
                                // current board leaves the state as it was.
                                ChangeState_Omni(OmniState.Connected);
                            }

                            break;
                    }

                    break;
                // RSSI replies carry values for three pods at once. Each pod is looked up
                // separately by the string pipe "1", "2" and "3", so a missing pod only skips its
                // own update. For example, with no pod 2, pods 1 and 3 still get their values.
                // This branch does not change the board state.
                case OmniCommon.Messages.MessageType.OmniGetRSSIMessageResponse:
                    switch (msg.Pipe)
                    {
                        case 0:

                            if (currentOmni != null)
                            {
                                OmniCommon.Messages.OmniGetRSSIMessage received = new OmniCommon.Messages.OmniGetRSSIMessage(msg);

                                //Pod 1
                                CompletePodData pod = wirelessPodInfo.Find(it => it.Pipe == "1");

                                if (pod != null)
                                {
                                    //Only update if already connected
                                    if (pod.Connected)
                                    {
                                        // The event repeats the stored battery values next to the
                                        // new RSSI, so listeners receive a full pod snapshot.
                                        pod.RSSI = received.RSSI_Pod1;
                                        PodUpdateEventWrapper(pod.MACAddress, pod.BatteryLife, pod.BatteryCharging, pod.RSSI);
                                    }
                                }

                                //Pod 2
                                pod = wirelessPodInfo.Find(it => it.Pipe == "2");

                                if (pod != null)
                                {
                                    //Only update if already connected
                                    if (pod.Connected)
                                    {
                                        pod.RSSI = received.RSSI_Pod2;
                                        PodUpdateEventWrapper(pod.MACAddress, pod.BatteryLife, pod.BatteryCharging, pod.RSSI);
                                    }
                                }

                                //Pod 3
                                pod = wirelessPodInfo.Find(it => it.Pipe == "3");

                                if (pod != null)
                                {
                                    //Only update if already connected
                                    if (pod.Connected)
                                    {
                                        pod.RSSI = received.RSSI_Pod3;
                                        PodUpdateEventWrapper(pod.MACAddress, pod.BatteryLife, pod.BatteryCharging, pod.RSSI);
                                    }
                                }
                            }
                            break;
                    }
                    break;
                // Acknowledgements that motion or raw output was set only return the board to
                // Connected.
                case OmniCommon.Messages.MessageType.OmniSetMotionData:
                case OmniCommon.Messages.MessageType.OmniSetRawData:
                    switch (msg.Pipe)
                    {
                        case 0:
                            ChangeState_Omni(OmniState.Connected);
                            break;
                    }
                    break;
                // Streamed motion data is passed on without any change of state.
                case OmniCommon.Messages.MessageType.OmniMotionData:
                    switch (msg.Pipe)
                    {
                        case 0:
                            ProcessMotionData(msg);
                            break;
                    }
                    break;
                case OmniCommon.Messages.MessageType.OmniRawData:
                    switch (msg.Pipe)
                    {
                        case 0:
                            ProcessRawData(msg);
                            break;
                    }
                    break;
                // A battery reply on pipe 0 is ignored. Other pipes are matched to a pod by the
                // pipe number as text, so pipe 2 matches Pipe "2".
                case OmniCommon.Messages.MessageType.OmniPodBatteryLifeMessageResponse:
                    switch (msg.Pipe)
                    {
                        case 0:
                            break;
                        default:

                            OmniCommon.Messages.OmniPodBatteryLifeMessage batteryLifeMessage = new OmniCommon.Messages.OmniPodBatteryLifeMessage(msg);

                            CompletePodData podData = wirelessPodInfo.Find(it => it.Pipe == batteryLifeMessage.Pipe.ToString());

                            if (podData != null)
                            {
                                // Worked out before SetInfo so the comparison uses the values
                                // stored earlier. For example, a stored 80 with no charging
                                // against an incoming 80 with no charging raises no event, while
                                // an incoming 75 does. A pod whose battery life is not yet known
                                // always raises one.
                                bool updatePod = ((podData.BatteryLifeKnown == false) || (podData.BatteryCharging != batteryLifeMessage.IsCharging) ||
                                                  (podData.BatteryLife != batteryLifeMessage.BatteryLife));

                                podData.SetInfo(batteryLifeMessage.GetInfo());

                                // The event takes its battery fields from the message and its RSSI
                                // from the stored pod data.
                                if (updatePod)
                                    PodUpdateEventWrapper(podData.MACAddress, batteryLifeMessage.BatteryLife, batteryLifeMessage.IsCharging, podData.RSSI);
                            }
                            break;

                    }
                    break;
                // Returns to Connected and shows a tray notification. There is no parsing or
                // pipe-specific data beyond the pipe 0 check.
                case OmniCommon.Messages.MessageType.Msg_EnableGamepad:
                    switch (msg.Pipe)
                    {
                        case 0:
                            ChangeState_Omni(OmniState.Connected);
                            NotificationEventWrapper("FCC Test Mode", "FCC Test Mode Enabled", MaxNumberOfOnlineAccounts, System.Windows.Forms.ToolTipIcon.Info);
                            break;
                    }
                    break;
                case OmniCommon.Messages.MessageType.Msg_SetFCCTestMode:
                    switch (msg.Pipe)
                    {
                        case 0:
                            ChangeState_Omni(OmniState.Connected);
                            // Parsed after the state change. The mode returned by GetMode is shown
                            // as text in the notification.
                            OmniCommon.Messages.OmniFCCTestModeMessage fccTestModeMsg = new OmniCommon.Messages.OmniFCCTestModeMessage(msg);
                            NotificationEventWrapper("FCC Test Mode", "FCC Test Mode Set " + fccTestModeMsg.GetMode().ToString(), MaxNumberOfOnlineAccounts, System.Windows.Forms.ToolTipIcon.Info);
                            break;
                    }
                    break;
                // There is no pipe check, so this reply returns the board to Connected whatever
                // pipe it arrives on.
                case OmniCommon.Messages.MessageType.OmniMaxSensitivity:
                    ChangeState_Omni(OmniState.Connected);
                    break;
                // The reported mode sets only ForwardOnly. The forward-only mode gives true, and
                // every other mode gives false, including values outside the OmniMode enum. This
                // branch does not change the board state.
                case OmniCommon.Messages.MessageType.Msg_GetGamepadMode:
                    OmniCommon.Messages.OmniGetGamepadModeMessage getMode = new OmniCommon.Messages.OmniGetGamepadModeMessage(msg);

                    if (Enum.IsDefined(typeof(OmniCommon.OmniMode), getMode.GameMode))
                    {
                        if (getMode.GameMode == OmniCommon.OmniMode.OmniMode_Gamepad_Forward_Only)
                            currentOmni.ForwardOnly = true;
                        else
                            currentOmni.ForwardOnly = false;
                    }
                    else
                    {
                        //Default to gamepad mode
                        currentOmni.ForwardOnly = false;
                    }

                    OmniInfoEventWrapper(currentOmni);
                    cData.Save();
                    break;
                case OmniCommon.Messages.MessageType.Msg_ChangeGamepadMode:

                    OmniCommon.Messages.OmniChangeGamepadModeMessage changeMode = new OmniCommon.Messages.OmniChangeGamepadModeMessage(msg);
                    // The integer Mode is compared with the enum value cast to int, so only an
                    // exact match gives forward-only.
                    currentOmni.ForwardOnly = (changeMode.Mode == (int)OmniCommon.OmniMode.OmniMode_Gamepad_Forward_Only);
                    ChangeState_Omni(OmniState.Connected);
                    OmniInfoEventWrapper(currentOmni);
                    cData.Save();

                    break;
                // The only status change allowed here is from EnabledMovement to DisabledMovement,
                // and only that change is logged. The state change, info event, region-locking
                // completion call and save run on every such message.
                case OmniCommon.Messages.MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse:
                    {
                        OmniCommon.Messages.OmniDisableMovement disableMovement = new OmniCommon.Messages.OmniDisableMovement(msg);

                        if (currentOmni.SAPStatus == SecureAuthenticationProtocolStatus.Secure_EnabledMovement)
                        {
                            currentOmni.SAPStatus = SecureAuthenticationProtocolStatus.Secure_DisabledMovement;
                            WriteToFile_IOI_Message("Movement Disabled (HW Notification)");
                        }

                        ChangeState_Omni(OmniState.Connected);
                        OmniInfoEventWrapper(currentOmni);
                        RegionLocking_DisabledMovement_CompleteWrapper();
                        cData.Save();
                    }
                    
                    break;
                // Returns to Connected, then passes the challenge's hashed and random keys to
                // dataHandler.
                case OmniCommon.Messages.MessageType.Msg_Board_EnableChallenge1:

                    OmniCommon.Messages.OmniEnableChallenge1 challenge1 = new OmniCommon.Messages.OmniEnableChallenge1(msg);
                    ChangeState_Omni(OmniState.Connected);
                    dataHandler(challenge1.Key1Hashed, challenge1.Key2Random);
                    break;

                case OmniCommon.Messages.MessageType.Msg_Board_EnableChallenge2:
                    OmniCommon.Messages.OmniEnableChallenge2 challenge2 = new OmniCommon.Messages.OmniEnableChallenge2(msg);
                    
                    // Movement is enabled only from the disabled state and only when the challenge
                    // succeeded. The result is still passed on to flagHandler either way.
                    if (currentOmni.SAPStatus == SecureAuthenticationProtocolStatus.Secure_DisabledMovement)
                    {
                        if (challenge2.Success)
                        {
                            currentOmni.SAPStatus = SecureAuthenticationProtocolStatus.Secure_EnabledMovement;
                            WriteToFile_IOI_Message("Movement Enabled (HW Notification)");
                        }
                    }

                    // The state change and info event come before flagHandler, so the handler runs
                    // with the status already updated.
                    ChangeState_Omni(OmniState.Connected);
                    OmniInfoEventWrapper(currentOmni);
                    flagHandler(challenge2.Success);
                    cData.Save();


                    break;
                // Bootloader, radio reset, pulse, snapshot and firmware messages need no action
                // while waiting for a reply.
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Start:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_GoToBootLoader:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Data:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_End:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_ReceivedData:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_BLReady:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_End_Followup:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T1:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T2:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T3:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T4:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T5:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_Complete:
                case OmniCommon.Messages.MessageType.OmniResetRadioMessageResponse:
                case OmniCommon.Messages.MessageType.Msg_PulseRadio:
                case OmniCommon.Messages.MessageType.Msg_SnapShotRadio:
                case OmniCommon.Messages.MessageType.BT_FirmwareProgramming:
                case OmniCommon.Messages.MessageType.BT_Receiver_RawFWMsgs:
                    break;
                // Both disconnect forms set Disconnected and tell the serial thread without a
                // follow-up. Errored is true only when the message was BT_Disconnected_Errored.
                case OmniCommon.Messages.MessageType.OmniDisconnectedMessageResponse:
                case OmniCommon.Messages.MessageType.BT_Disconnected_Errored:
                    ChangeState_Omni(OmniState.Disconnected);
                    SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD,
                        new OmniCommon.Messages.OmniDisconnectedMessage() { Errored = (msg.MsgType == OmniCommon.Messages.MessageType.BT_Disconnected_Errored) });
                    break;
                // Stops every thread that threadMgr manages. There is no state change or save.
                case OmniCommon.Messages.MessageType.OmniShutdownMessage:     // No Response to this message
                    threadMgr.StopAllThreads();
                    break;
            }
        }


        /// <summary>
        /// Runs the pod battery sweep. Each pod battery reply is stored quietly, and a reply from
        /// the pipe at the head of Battery_PipesToCheck triggers the next request. An empty queue
        /// triggers an RSSI request, and the RSSI reply returns the board to Connected.
        /// </summary>
        private void ProcessMessage_OmniBatteryProcessing(OmniCommon.Messages.OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                case OmniCommon.Messages.MessageType.OmniPodBatteryLifeMessageResponse:
                    switch (msg.Pipe)
                    {
                        case 0:
                            break;
                        default:

                            // Unlike the waiting handler, this branch raises no pod event, so the
                            // stored battery values change without a UI update.
                            OmniCommon.Messages.OmniPodBatteryLifeMessage batteryLifeMessage = new OmniCommon.Messages.OmniPodBatteryLifeMessage(msg);

                            CompletePodData podData = wirelessPodInfo.Find(it => it.Pipe == batteryLifeMessage.Pipe.ToString());

                            if (podData != null)
                            {
                                // Always will update the pod battery life - will not update UI
                                podData.SetInfo(batteryLifeMessage.GetInfo());
                            }

                            //seq to wait for both battery life messages first before continuing on
                            if (Battery_PipesToCheck.Count > 0)
                            {
                                // Only a reply from the pipe at the head of the queue moves the
                                // sweep forward. With queue [1, 2], a reply on pipe 1 removes 1
                                // and requests pipe 2. A reply on pipe 2 then empties the queue
                                // and requests RSSI. A reply on pipe 2 while 1 is still at the
                                // head is stored, and the queue stays as it is.
                                if (msg.Pipe == Battery_PipesToCheck.Peek())
                                {
                                    Battery_PipesToCheck.Dequeue();

                                    if (Battery_PipesToCheck.Count > 0)
                                        SendRequest(OMNI_SERIAL_THREAD, new OmniCommon.Messages.OmniPodBatteryLifeMessage() { Pipe = Battery_PipesToCheck.Peek() });
                                    else
                                        SendRequest(OMNI_SERIAL_THREAD, new OmniCommon.Messages.OmniGetRSSIMessage());
                                }
                            }

                            break;
                    }
                    break;

                // This is the reply to the RSSI request sent when the battery queue empties. It
                // updates connected pods like the other handlers do, and then ends the sweep by
                // returning to Connected.
                case OmniCommon.Messages.MessageType.OmniGetRSSIMessageResponse:
                    switch (msg.Pipe)
                    {
                        case 0:

                            if (currentOmni != null)
                            {
                                OmniCommon.Messages.OmniGetRSSIMessage received = new OmniCommon.Messages.OmniGetRSSIMessage(msg);

                                //Pod 1
                                CompletePodData pod = wirelessPodInfo.Find(it => it.Pipe == "1");

                                if (pod != null)
                                {
                                    //Only update if already connected
                                    if (pod.Connected)
                                    {
                                        pod.RSSI = received.RSSI_Pod1;
                                        PodUpdateEventWrapper(pod.MACAddress, pod.BatteryLife, pod.BatteryCharging, pod.RSSI);
                                    }
                                }

                                //Pod 2
                                pod = wirelessPodInfo.Find(it => it.Pipe == "2");

                                if (pod != null)
                                {
                                    //Only update if already connected
                                    if (pod.Connected)
                                    {
                                        pod.RSSI = received.RSSI_Pod2;
                                        PodUpdateEventWrapper(pod.MACAddress, pod.BatteryLife, pod.BatteryCharging, pod.RSSI);
                                    }
                                }

                                //Pod 3
                                pod = wirelessPodInfo.Find(it => it.Pipe == "3");

                                if (pod != null)
                                {
                                    //Only update if already connected
                                    if (pod.Connected)
                                    {
                                        pod.RSSI = received.RSSI_Pod3;
                                        PodUpdateEventWrapper(pod.MACAddress, pod.BatteryLife, pod.BatteryCharging, pod.RSSI);
                                    }
                                }

                                // Runs after all three pods are checked and only when a current
                                // board exists, so a null board leaves the sweep state as it is.
                                ChangeState_Omni(OmniState.Connected);
                            }
                            break;
                    }
                    break;
                case OmniCommon.Messages.MessageType.OmniMotionData:
                    switch (msg.Pipe)
                    {
                        case 0:
                            ProcessMotionData(msg);
                            break;
                    }
                    break;

                 case OmniCommon.Messages.MessageType.OmniRawData:
                    switch (msg.Pipe)
                    {
                        case 0:
                            ProcessRawData(msg);
                            break;
                    }
                    break;

                // The Bluetooth state is stored and announced, but unlike the waiting handler the
                // board state stays as it is.
                case OmniCommon.Messages.MessageType.OmniBluetoothMessageResponse:
                    switch (msg.Pipe)
                    {
                        case 0:

                            if (currentOmni != null)
                            {
                                OmniCommon.Messages.OmniBluetoothMessage received = new OmniCommon.Messages.OmniBluetoothMessage(msg);

                                currentOmni.BTState = received.State;

                                OmniInfoEventWrapper(currentOmni);
                            }

                            break;
                    }

                    break;

                // Board info is handled exactly as in the waiting handler: pipe 0 updates and
                // saves the board, and other pipes queue the message.
                case OmniCommon.Messages.MessageType.OmniBoardInfoMessageResponse:
                    {
                        OmniCommon.Messages.OmniBoardInfoMessage received = new OmniCommon.Messages.OmniBoardInfoMessage(msg);

                        switch (msg.Pipe)
                        {
                            case 0:

                                if (currentOmni != null)
                                {
                                    currentOmni.SetInfo(received.GetInfo());
                                    OmniInfoEventWrapper(currentOmni);
                                    cData.Save();
                                }

                                break;
                            default:

                                wirelessPodMessages.Add(received);

                                break;
                        }
                        break;
                    }

                // Movement deactivation only changes status and logs when movement was enabled.
                // Unlike the waiting handler there is no state change, save or region-locking
                // call.
                case OmniCommon.Messages.MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse:
                    if (currentOmni.SAPStatus == SecureAuthenticationProtocolStatus.Secure_EnabledMovement)
                    {
                        currentOmni.SAPStatus = SecureAuthenticationProtocolStatus.Secure_DisabledMovement;
                        OmniInfoEventWrapper(currentOmni);
                        WriteToFile_IOI_Message("Movement Disabled (HW Notification)");
                    }
                    break;

                // These replies belong to other sequences and are dropped during the battery
                // sweep, including gamepad and challenge messages.
                case OmniCommon.Messages.MessageType.Msg_GetVersionInfo:
                case OmniCommon.Messages.MessageType.Msg_EnableGamepad:
                case OmniCommon.Messages.MessageType.Msg_SetFCCTestMode:
                case OmniCommon.Messages.MessageType.OmniSetMotionData:
                case OmniCommon.Messages.MessageType.OmniSetRawData:
                case OmniCommon.Messages.MessageType.OmniMaxSensitivity:
                case OmniCommon.Messages.MessageType.Msg_GetGamepadMode:
                case OmniCommon.Messages.MessageType.Msg_ChangeGamepadMode:
                case OmniCommon.Messages.MessageType.OmniGetRaftConfigurationMessageResponse:
                case OmniCommon.Messages.MessageType.OmniSetRaftConfigurationMessageResponse:
                case OmniCommon.Messages.MessageType.OmniGetRaftAddressMessageResponse:
                case OmniCommon.Messages.MessageType.OmniPodSetsRaftAddress:
                case OmniCommon.Messages.MessageType.OmniResetRadioMessageResponse:
                case OmniCommon.Messages.MessageType.Msg_PulseRadio:
                case OmniCommon.Messages.MessageType.Msg_SnapShotRadio:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Start:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_GoToBootLoader:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Data:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_End:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_ReceivedData:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_BLReady:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_End_Followup:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T1:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T2:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T3:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T4:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T5:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_Complete:
                case OmniCommon.Messages.MessageType.Msg_Board_EnableChallenge1:
                case OmniCommon.Messages.MessageType.Msg_Board_EnableChallenge2:
                case OmniCommon.Messages.MessageType.BT_FirmwareProgramming:
                case OmniCommon.Messages.MessageType.BT_Receiver_RawFWMsgs:
                    break;

                // Disconnects end the sweep exactly as in the other handlers, by setting
                // Disconnected and notifying the serial thread.
                case OmniCommon.Messages.MessageType.OmniDisconnectedMessageResponse:
                case OmniCommon.Messages.MessageType.BT_Disconnected_Errored:
                    ChangeState_Omni(OmniState.Disconnected);
                    SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD,
                        new OmniCommon.Messages.OmniDisconnectedMessage() { Errored = (msg.MsgType == OmniCommon.Messages.MessageType.BT_Disconnected_Errored) });
                    break;
                // Shutdown stops all threads, as in the waiting handler.
                case OmniCommon.Messages.MessageType.OmniShutdownMessage:     // No Response to this message
                    threadMgr.StopAllThreads();
                    break;
            }

        }

        /// <summary>
        /// Carries out the change held in OmniRaftUnivChange. The get-config reply is turned into a
        /// set-config request that combines the reply with the change. The set-config reply updates
        /// and saves the board and then resets the radio. The reset reply clears the change,
        /// returns to Connected and may reassign pods.
        /// </summary>
        private void ProcessMessage_OmniChangeRaftUnivConfig(OmniCommon.Messages.OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                case OmniCommon.Messages.MessageType.OmniGetRaftConfigurationMessageResponse:
                    switch (msg.Pipe)
                    {
                        case 0:

                            if (currentOmni != null)
                            {
                                // With no pending change no set request is sent, and this branch
                                // leaves the state as it is.
                                if (OmniRaftUnivChange != null)
                                    SendRequest(OMNI_SERIAL_THREAD,
                                         new OmniCommon.Messages.OmniSetRaftConfigurationMessage(msg,
                                             OmniRaftUnivChange));
                            }

                            break;
                    }

                    break;

                case OmniCommon.Messages.MessageType.OmniSetRaftConfigurationMessageResponse:
                    switch (msg.Pipe)
                    {
                        case 0:
                            // Parsed before the null check because the reply is needed as soon as
                            // a current board exists.
                            OmniCommon.Messages.OmniSetRaftConfigurationMessage received = new OmniCommon.Messages.OmniSetRaftConfigurationMessage(msg);

                            if (currentOmni != null)
                            {
                                // Only a channel (OmniSelection) change passes its new value to SetInfo. Every
                                // other field passes -1, the same value the plain config replies
                                // use.
                                if(OmniRaftUnivChange.UpdateType == RaftUnivProtocolConfigFields.OmniSelection)
                                    currentOmni.SetInfo(received.GetInfo(), OmniRaftUnivChange.Value);
                                else
                                    currentOmni.SetInfo(received.GetInfo(), -1);

                                // The radio settings version is recomputed from the saved list
                                // after SetInfo and before the event, so listeners and the save
                                // both see it.
                                currentOmni.SetRadioSettingsVersionNumber(cData.RadioSettingsList);
                                OmniInfoEventWrapper(currentOmni);
                                cData.Save();

                                // Pipe 0 selects RadioNumber_2 and pipe 8 selects RadioNumber_1.
                                // Any other pipe keeps the default, RadioNumber_2.
                                OmniCommon.RadioNumber whichRadio = OmniCommon.RadioNumber.RadioNumber_2;

                                switch (msg.Pipe)
                                {
                                    case 0:
                                        whichRadio = OmniCommon.RadioNumber.RadioNumber_2;
                                        break;
                                    case 8:
                                        whichRadio = OmniCommon.RadioNumber.RadioNumber_1;
                                        break;
                                }

                                // The reply to this reset is handled in the
                                // OmniResetRadioMessageResponse case below, which completes the
                                // change.
                                SendRequest(OMNI_SERIAL_THREAD, new OmniCommon.Messages.OmniResetRadioMessage(whichRadio));
                            }

                            break;
                    }

                    break;

                case OmniCommon.Messages.MessageType.OmniResetRadioMessageResponse:

                    switch (msg.Pipe)
                    {
                        case 0:

                            {
                                if (currentOmni != null)
                                {
                                    //Get copy, null original
                                    OmniCommon.RaftUnivProtocolConfigFields field = OmniRaftUnivChange.UpdateType;

                                    OmniRaftUnivChange = null;

                                    // Connected is set before any pod work, so pod reassignment
                                    // starts from a connected board.
                                    ChangeState_Omni(OmniState.Connected);

                                    //If it was address (needs to find pods)
                                    if ((field == OmniCommon.RaftUnivProtocolConfigFields.OmniSelection) ||
                                        (field == OmniCommon.RaftUnivProtocolConfigFields.RaftUnivProtocolConfigFields_Address_All))
                                    {
                                        // Only a channel or full address change needs the pods
                                        // found again. A pod already Connected is unlocked for
                                        // reassignment. A pod in a busy state gets a queued assign
                                        // using the board's current addresses, channel and power.
                                        // Disconnected, Initializing and PodAssignment need
                                        // nothing.
                                        switch (podState)
                                        {
                                            case PodState.Disconnected:
                                            case PodState.Initializing:
                                            case PodState.PodAssignment:
                                                //Do Nothing
                                                break;
                                            case PodState.Connected:
                                                AssignPods_Unlock();
                                                break;
                                            // Int32.Parse throws a FormatException if
                                            // OmniSelection is not a whole number, so the channel
                                            // must be stored as plain digits.
                                            case PodState.BatteryProcessing:
                                            case PodState.ChangeRaftUnivConfig:
                                            case PodState.ChangeMostRaftUnivConfig:
                                            case PodState.BootLoaderStart:
                                            case PodState.BootLoaderData:
                                            case PodState.BootLoaderEnd:
                                                //Assume if we get a custom address (because we are in a custom address state we are in pods settings change) to re-assign the pods
                                                //this needs to be done or else the Base Pod appears to crash out (on relaunch Settings Engineering) and doesn't respond to the pod request (pings).
                                                podActionQueue.AddPodAssign(currentOmni.BaseAddress0, currentOmni.BaseAddress1, Int32.Parse(currentOmni.OmniSelection),
                                                    OmniConfig.FormsEngineeringData.RaftUnivProtocolText.GetPowerEnum(currentOmni.OutputPower));

                                                break;
                                        }
                                    }
                                }
                            }
                            break;
                    }
                    break;
                // Board info gets the same handling here as in the other two handlers.
                case OmniCommon.Messages.MessageType.OmniBoardInfoMessageResponse:
                    {
                        OmniCommon.Messages.OmniBoardInfoMessage received = new OmniCommon.Messages.OmniBoardInfoMessage(msg);

                        switch (msg.Pipe)
                        {
                            case 0:

                                if (currentOmni != null)
                                {
                                    currentOmni.SetInfo(received.GetInfo());
                                    OmniInfoEventWrapper(currentOmni);
                                    cData.Save();
                                }

                                break;

                            default:

                                wirelessPodMessages.Add(received);

                                break;
                        }
                        break;
                    }

                // RSSI replies still update connected pods during a configuration change, but they
                // do not touch the state or the change sequence.
                case OmniCommon.Messages.MessageType.OmniGetRSSIMessageResponse:
                    switch (msg.Pipe)
                    {
                        case 0:

                            if (currentOmni != null)
                            {
                                OmniCommon.Messages.OmniGetRSSIMessage received = new OmniCommon.Messages.OmniGetRSSIMessage(msg);

                                //Pod 1
                                CompletePodData pod = wirelessPodInfo.Find(it => it.Pipe == "1");

                                if (pod != null)
                                {
                                    //Only update if already connected
                                    if (pod.Connected)
                                    {
                                        pod.RSSI = received.RSSI_Pod1;
                                        PodUpdateEventWrapper(pod.MACAddress, pod.BatteryLife, pod.BatteryCharging, pod.RSSI);
                                    }
                                }

                                //Pod 2
                                pod = wirelessPodInfo.Find(it => it.Pipe == "2");

                                if (pod != null)
                                {
                                    //Only update if already connected
                                    if (pod.Connected)
                                    {
                                        pod.RSSI = received.RSSI_Pod2;
                                        PodUpdateEventWrapper(pod.MACAddress, pod.BatteryLife, pod.BatteryCharging, pod.RSSI);
                                    }
                                }

                                //Pod 3
                                pod = wirelessPodInfo.Find(it => it.Pipe == "3");

                                if (pod != null)
                                {
                                    //Only update if already connected
                                    if (pod.Connected)
                                    {
                                        pod.RSSI = received.RSSI_Pod3;
                                        PodUpdateEventWrapper(pod.MACAddress, pod.BatteryLife, pod.BatteryCharging, pod.RSSI);
                                    }
                                }
                            }

                            break;
                    }
                    break;

                // Movement deactivation gets the same handling as in the battery handler: status
                // and log change only from EnabledMovement, with no save.
                case OmniCommon.Messages.MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse:

                    if (currentOmni.SAPStatus == SecureAuthenticationProtocolStatus.Secure_EnabledMovement)
                    {
                        currentOmni.SAPStatus = SecureAuthenticationProtocolStatus.Secure_DisabledMovement;
                        OmniInfoEventWrapper(currentOmni);
                        WriteToFile_IOI_Message("Movement Disabled (HW Notification)");
                    }

                    break;

                // Dropped during a configuration change. This includes motion and raw data, pod
                // battery replies and Bluetooth replies, which the other handlers act on.
                case OmniCommon.Messages.MessageType.Msg_GetVersionInfo:
                case OmniCommon.Messages.MessageType.Msg_EnableGamepad:
                case OmniCommon.Messages.MessageType.Msg_SetFCCTestMode:
                case OmniCommon.Messages.MessageType.Msg_GetGamepadMode:
                case OmniCommon.Messages.MessageType.Msg_ChangeGamepadMode:
                case OmniCommon.Messages.MessageType.OmniSetMotionData:
                case OmniCommon.Messages.MessageType.OmniSetRawData:
                case OmniCommon.Messages.MessageType.OmniMaxSensitivity:
                case OmniCommon.Messages.MessageType.OmniGetRaftAddressMessageResponse:
                case OmniCommon.Messages.MessageType.OmniPodSetsRaftAddress:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Start:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_GoToBootLoader:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Data:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_End:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_ReceivedData:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_BLReady:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_End_Followup:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T1:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T2:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T3:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T4:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_T5:
                case OmniCommon.Messages.MessageType.Msg_Write_BL_Pulse_Complete:
                case OmniCommon.Messages.MessageType.OmniMotionData:
                case OmniCommon.Messages.MessageType.OmniRawData:
                case OmniCommon.Messages.MessageType.Msg_PulseRadio:
                case OmniCommon.Messages.MessageType.Msg_SnapShotRadio:
                case OmniCommon.Messages.MessageType.Msg_Board_EnableChallenge1:
                case OmniCommon.Messages.MessageType.Msg_Board_EnableChallenge2:
                case OmniCommon.Messages.MessageType.OmniPodBatteryLifeMessageResponse:
                case OmniCommon.Messages.MessageType.OmniBluetoothMessageResponse:
                case OmniCommon.Messages.MessageType.BT_FirmwareProgramming:
                case OmniCommon.Messages.MessageType.BT_Receiver_RawFWMsgs:
                    break;

                // A disconnect sets Disconnected but does not clear OmniRaftUnivChange, so a
                // pending change is still set afterwards.
                case OmniCommon.Messages.MessageType.OmniDisconnectedMessageResponse:
                case OmniCommon.Messages.MessageType.BT_Disconnected_Errored:
                    ChangeState_Omni(OmniState.Disconnected);
                    SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD,
                        new OmniCommon.Messages.OmniDisconnectedMessage() { Errored = (msg.MsgType == OmniCommon.Messages.MessageType.BT_Disconnected_Errored) });
                    break;
                // Shutdown stops all threads here too.
                case OmniCommon.Messages.MessageType.OmniShutdownMessage:     // No Response to this message
                    threadMgr.StopAllThreads();
                    break;
            }
        }

        
    }
}
