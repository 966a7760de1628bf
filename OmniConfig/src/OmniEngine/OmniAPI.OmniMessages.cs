/*
 * Handles messages coming back from the Omni worker threads, with one handler for each Omni state:
 * initializing, connected and error. While initializing, each expected response on pipe 0 updates
 * currentOmni and sends the next request to the serial thread, so the device is queried one step
 * at a time. The steps run through version info, serial number, motion and raw data selection,
 * firmware-dependent queries, board info, radio address and configuration, Bluetooth state and
 * sensitivity before the state becomes Connected. The handlers share currentOmni, cData,
 * OmniInitError, podState and the wireless pod lists. Once connected, responses refresh
 * currentOmni, raise info or pod update events and usually save cData.
 */
using System;
using System.Linq;
using OmniCommon;
using OmniCommon.Messages;
using OmniEngine.Threads;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Diagnostics;

namespace OmniEngine
{
    /// <summary>
    /// API for the Omni computers.
    /// Start the Omni engine.  Send motion data to the computer.  Get motion data from the computer.
    /// </summary>
    partial class OmniAPI 
    {
        #region MsgProcess_OmniInitializing
        /// <summary>
        /// Each case here answers the request sent by an earlier case, so reordering the cases does
        /// nothing, but changing which request a case sends changes the whole chain. Any message
        /// not on pipe 0 is dropped by the check below before the switch runs.
        /// </summary>
        private void ProcessMessage_OmniInitializing(OmniBaseMessage msg)    // deal with messages whike initializing Omni
        {
            if (msg.Pipe != 0) return;  // most messages for Omni Init need to be on Pipe0

            switch (msg.MsgType)
            {
                // A com error records FailedTivaCommunication and asks for version info again,
                // which starts the chain over from its first step.
                case MessageType.OmniComError:   // USB Com error
                    OmniInitError = OmniErrors.FailedTivaCommunication;
                    SendRequest(OMNI_SERIAL_THREAD, new OmniVersionInfoMessage());
                    break;
                case MessageType.Msg_GetVersionInfo:    // get the version info
                    OmniVersionInfoMessage omniVIMsg = new OmniVersionInfoMessage(msg);
                    currentOmni.SetInfo(omniVIMsg.GetInfo());
                    // IsUpToDate compares the reported firmware with MinimumTivaVersion; a failure
                    // moves the state to Error, and the serial number request below is sent in
                    // either case.
                    if (!IsUpToDate(currentOmni.FirmwareVersion, MinimumTivaVersion))
                    {
                        OmniInitError = OmniErrors.FailedTivaFirmwareCheck;
                        ChangeState_Omni(OmniState.Error);
                    }

                    SendRequest(OMNI_SERIAL_THREAD, new OmniGetSerialNumberMessage());
                    break;
                case MessageType.OmniGetSerialNumber:   // get the Serial number
                    OmniGetSerialNumberMessage omniSerialMsg = new OmniGetSerialNumberMessage(msg);
                    currentOmni.SerialNumber = omniSerialMsg.SerialNumber;
                    // StepTrigger and GamePadData are forced on in the shared motion selection
                    // before it is sent, whatever it held before.
                    clens.MotionSelection.StepTrigger = true;
                    clens.MotionSelection.GamePadData = true;
                    SendRequest(OMNI_SERIAL_THREAD, new OmniSetMotionDataMessage(clens.MotionSelection));
                    break;
                case MessageType.OmniSetMotionData:     // set the Omni motion data
                    SendRequest(OMNI_SERIAL_THREAD, new OmniSetRawDataMessage(clens.RawSelection));
                    break;
                case MessageType.OmniSetRawData:       // set the Omni raw data
                    // The firmware version is expected as two dot-separated parts, with the minor
                    // part parsed as hex. For example "00.11" gives 0x11 = 17, below 18, so the
                    // chain skips straight to board info; "00.12" gives 18 and goes on to the
                    // aggregator serial number. Any other part count also goes to board info, and
                    // a minor part that isn't valid hex makes Convert.ToUInt32 throw.
                    string[] omniFirmVersion1Parts = currentOmni.FirmwareVersion.Split('.');
                    if (omniFirmVersion1Parts.Length == 2)
                    {
                        // minor revisions of version 0 before 18 needed the board info command
                        if (omniFirmVersion1Parts[0] == "00" && Convert.ToUInt32(omniFirmVersion1Parts[1], 16) < 18)
                        {
                            OmniInitError = OmniErrors.FailedRadioCommunication;
                            SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage());
                        }
                        else
                            SendRequest(OMNI_SERIAL_THREAD, new OmniGetAggSerialNumberMessage());
                    }
                    else
                    {
                        OmniInitError = OmniErrors.FailedRadioCommunication;
                        SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage());
                    }

                    break;
                // The same version test is repeated with a threshold of 21. For example "00.14"
                // (20) jumps to board info, while "00.15" (21) goes on to ask for the gamepad
                // mode.
                case MessageType.OmniGetAggSerialNumber:   // get the Serial number
                    var omniAggSerMsg = new OmniGetAggSerialNumberMessage(msg);
                    currentOmni.AggSerialNumber = omniAggSerMsg.SerialNumber;
                    string[] omniFirmVersion2Parts = currentOmni.FirmwareVersion.Split('.');
                    if (omniFirmVersion2Parts.Length == 2)
                    {
                        // minor revisions of version 0 before 21 needed the board info command
                        if (omniFirmVersion2Parts[0] == "00" && Convert.ToUInt32(omniFirmVersion2Parts[1], 16) < 21)
                        {
                            OmniInitError = OmniErrors.FailedRadioCommunication;
                            SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage());
                        }
                        else
                            SendRequest(OMNI_SERIAL_THREAD, new OmniGetGamepadModeMessage());
                    }
                    else
                    {
                        OmniInitError = OmniErrors.FailedRadioCommunication;
                        SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage());
                    }
                    break;
                case MessageType.Msg_GetGamepadMode:
                    OmniGetGamepadModeMessage omniGGPMMsg = new OmniGetGamepadModeMessage(msg);
                    // A game mode value outside the OmniMode enum is treated as not forward-only
                    // rather than rejected.
                    if (Enum.IsDefined(typeof(OmniMode), omniGGPMMsg.GameMode))    // confirm gamemode is valid
                        currentOmni.ForwardOnly = omniGGPMMsg.GameMode == OmniMode.OmniMode_Gamepad_Forward_Only;
                    else
                        currentOmni.ForwardOnly = false;
                    string[] omniFirmVersionStrings = currentOmni.FirmwareVersion.Split('.');
                    if (omniFirmVersionStrings.Length == 2)
                    {
                        // The threshold here is 22. For example "00.16" (22) goes on to ask for
                        // the key state, and "00.15" (21) goes straight to board info.
                        if (omniFirmVersionStrings[0] == "00" && Convert.ToUInt32(omniFirmVersionStrings[1], 16) < 22)
                        {
                            OmniInitError = OmniErrors.FailedRadioCommunication;
                            SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage());
                        }
                        else
                            SendRequest(OMNI_SERIAL_THREAD, new OmniGetKeyState());
                    }
                    else
                    {
                        OmniInitError = OmniErrors.FailedRadioCommunication;
                        SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage());
                    }
                    break;
                // A programmed key marks the Omni Secure_DisabledMovement and sends a
                // disable-movement request, whose response (next case) leads on to board info. An
                // unprogrammed key marks it Unsecure and goes to board info directly, so both
                // paths meet there.
                case MessageType.OmniGetKeyState:
                    OmniGetKeyState omniGKEYSTTMsg = new OmniGetKeyState(msg);
                    currentOmni.SAPStatus = omniGKEYSTTMsg.Programmed ? SecureAuthenticationProtocolStatus.Secure_DisabledMovement : SecureAuthenticationProtocolStatus.Unsecure;
                    if (omniGKEYSTTMsg.Programmed)
                        SendRequest(OMNI_SERIAL_THREAD, new OmniDisableMovement());
                    else
                    {
                        OmniInitError = OmniErrors.FailedRadioCommunication;
                        SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage());
                    }
                    break;
                case MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse:
                    OmniInitError = OmniErrors.FailedRadioCommunication;
                    SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage());
                    break;
                // Board info reconciles the Omni against the saved list, matching on both RF base
                // addresses. A known entry absorbs the fresh data from currentOmni and then
                // replaces it, so every later update lands on the object stored in cData. An
                // unknown Omni is appended to the list as is.
                case MessageType.OmniBoardInfoMessageResponse:         // this tells if the wireless radio is connected.
                    int boardInfoPipe = msg.Pipe;
                    if (boardInfoPipe != 0) break;
                    if (currentOmni != null && cData != null)
                    {
                        OmniBoardInfoMessage boardinfoMsg = new OmniBoardInfoMessage(msg);
                        // see if this omni is in our list to reconcile its info
                        CompleteOmniData tempOmni = (CompleteOmniData)cData.OmniList.Find(omni => omni.BaseAddress0 == boardinfoMsg.RFBaseAddress0 && omni.BaseAddress1 == boardinfoMsg.RFBaseAddress1);
                        if (tempOmni == null)
                        {
                            // add the omni
                            cData.OmniList.Add(currentOmni);
                        }
                        else
                        {
                            // update the temp omni
                            tempOmni.SetInfoInInitialize(currentOmni);
                            // From here on currentOmni refers to the list entry, not the object
                            // built during the earlier steps.
                            currentOmni = tempOmni;
                        }
                        currentOmni.SetInfo(boardinfoMsg.GetInfo());
                    }
                    // A radio firmware older than MinimumRadioVersion ends initialization in
                    // Error, and the return stops the chain with no further request.
                    if (!IsUpToDate(currentOmni.RadioFirmware, MinimumRadioVersion))
                    {
                        OmniInitError = OmniErrors.FailedRadioFirmwareCheck;
                        ChangeState_Omni(OmniState.Error);
                        return;
                    }
                    else
                        SendRequest(OMNI_SERIAL_THREAD, new OmniGetRaftAddressMessage());
                    break;
                case MessageType.OmniGetRaftAddressMessageResponse:    // if the wireless radio is connected next get the radio address
                    OmniGetRaftAddressMessage raftAddrMsg = new OmniGetRaftAddressMessage(msg);
                    currentOmni.SetInfo(raftAddrMsg.GetInfo());
                    SendRequest(OMNI_SERIAL_THREAD, new OmniGetRaftConfigurationMessage());   // then get the radio settings
                    break;
                // The radio configuration step completes the radio data. It derives the radio
                // settings version from cData.RadioSettingsList, saves the config so the
                // reconciled Omni persists, and then asks for the Bluetooth state.
                case MessageType.OmniGetRaftConfigurationMessageResponse:    // if we got this response it says the raft is connected
                    OmniGetRaftConfigurationMessage raftConfigMsg = new OmniGetRaftConfigurationMessage(msg);
                    currentOmni.SetInfo(raftConfigMsg.GetInfo(), -1);
                    currentOmni.SetRadioSettingsVersionNumber(cData.RadioSettingsList);
                    OmniInitError = OmniErrors.FailedTivaCommunication;
                    cData.Save();   // update config data for this omni
                    SendRequest(OMNI_SERIAL_THREAD, new OmniBluetoothMessage(BluetoothGetOrSet.START, BluetoothState.BluetoothDisconnected));   // check bluetooth status
                    break;
                case MessageType.OmniBluetoothMessageResponse:
                    OmniBluetoothMessage oBTMsg = new OmniBluetoothMessage(msg);
                    currentOmni.BTState = oBTMsg.State;
                    // The Bluetooth state decides GamePadMode. Disconnected moves either Bluetooth
                    // mode back to Gamepad, KeyboardConnected forces Bluetooth, and
                    // MultiTouchConnected forces BluetoothDecoupled. Any other state leaves the
                    // mode as it was.
                    switch (currentOmni.BTState)
                    {
                        case BluetoothState.BluetoothDisconnected:
                            if (currentOmni.GamePadMode == OmniModeList.Bluetooth ||
                                currentOmni.GamePadMode == OmniModeList.BluetoothDecoupled)
                                currentOmni.GamePadMode = OmniModeList.Gamepad;
                            break;
                        case BluetoothState.KeyboardConnected:
                            if (currentOmni.GamePadMode != OmniModeList.Bluetooth)
                                currentOmni.GamePadMode = OmniModeList.Bluetooth;
                            break;
                        case BluetoothState.MultiTouchConnected:
                            if (currentOmni.GamePadMode != OmniModeList.BluetoothDecoupled)
                                currentOmni.GamePadMode = OmniModeList.BluetoothDecoupled;
                            break;

                    }
                    // The saved MovementFactor is sent as the sensitivity, and its acknowledgement
                    // is the last step of the chain.
                    SendRequest(OMNI_SERIAL_THREAD, new OmniSetSensitivityMessage(cData.MovementFactor));    // set movement factor
                    break;
                // The sensitivity acknowledgement finishes initialization. The software motion
                // library is started only when one exists, the wireless pod timer and detection
                // action begin, the error is cleared to OK and the state becomes Connected.
                case MessageType.OmniMaxSensitivity:
                    if (softwareMotionLibrary != null)
                        softwareMotionLibrary.Start(currentOmni.GamePadMode, cData.MovementFactor);
                    StartWirelessPodTimer();
                    StartAction(OmniAction.StartWirelessDetectionAction());
                    currentOmni.SerialPortOpen = true;  // doing this instead of reading the serial port bool because the value is reset when the port is actually closed, it cause OmniNewState to not get triggered.
                    OmniInitError = OmniErrors.OK;
                    ChangeState_Omni(OmniState.Connected);

                    // What happens to pods depends on what they were doing. Initializing and
                    // PodAssignment need nothing here, and Connected pods are assigned again
                    // through AssignPods_Unlock. Pods that were busy with battery, radio
                    // configuration or bootloader work are queued for reassignment. Int32.Parse on
                    // OmniSelection throws if that text isn't an integer.
                    switch(podState)
                    {
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                        break;
                    case PodState.Connected:
                        // there are pods so send messages to assign
                        AssignPods_Unlock();
                        break;
                    case PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        // we are going to need to reassign the pods since when the serial port disconnected the base reset
                        podActionQueue.AddPodAssign(currentOmni.BaseAddress0, currentOmni.BaseAddress1, Int32.Parse(currentOmni.OmniSelection), OmniConfig.FormsEngineeringData.RaftUnivProtocolText.GetPowerEnum(currentOmni.OutputPower));
                        break;
                    }
                     break;
                // ReInitOmni allows one retry. The first failure clears it and starts a one-shot
                // timer of ReInitTimerDelay, and when that timer fires an errored disconnect is
                // sent. A failure with the flag already cleared resets the firmware version to
                // MinVersion, records FailedOpenComPort, enters Error and sends a non-errored
                // disconnect.
                case MessageType.BT_Disconnected_Errored:           // Notification that something wnt wrong
                    if (ReInitOmni)
                    {
                        Debug.WriteLine("Failed to init Omni; 1st try");
                        ReInitOmni = false;
                        reInitTimer = new System.Timers.Timer(ReInitTimerDelay);
                        reInitTimer.Elapsed += new System.Timers.ElapsedEventHandler(reInitTimer_Elapsed);
                        reInitTimer.Start();
                    }
                    else
                    {
                        Debug.WriteLine("Failed to init Omni; 2nd try");
                        currentOmni.FirmwareVersion = MinVersion;   // set version to minimum
                        OmniInitError = OmniErrors.FailedOpenComPort;
                        ChangeState_Omni(OmniState.Error);    // the OmniDisable message we got has told us that.
                        SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage { Errored = false });
                    }
                    break;
                case MessageType.OmniDisconnectedMessageResponse:              // notification from the serial port that the port was closed.
                    // A port-closed notice from the USB thread means the device is gone, so the
                    // state becomes Disconnected. A notice from any other thread reopens the
                    // serial port on currentOmni.ComPort at OMNI_BAUD_RATE instead.
                    if (msg.Thread == OMNI_USB_THREAD)     // we got a notification from the USB port no longer being active.
                    {
                        ChangeState_Omni(OmniState.Disconnected);
                        SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage { Errored = false });
                    }
                    else
                    {
                        SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniStartSerialPortMessage(currentOmni.ComPort, OMNI_BAUD_RATE));
                    }
                    break;
                case MessageType.OmniShutdownMessage:               // user or otherwise stopped the threads.
                    threadMgr.StopAllThreads();
                    break;
                default:                                // message that isn't expected.
                    break;
            }
        }
        /// <summary>
        /// The timer raises Elapsed on a thread-pool thread. Stopping and dropping it first makes
        /// the retry fire only once, and then it sends the errored disconnect that the first
        /// failure put off.
        /// </summary>
        private void reInitTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            reInitTimer.Stop();
            reInitTimer = null;
           SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage { Errored = true });
        }
        #endregion
        #region MsgProcess_OmniConnected
        /// <summary>
        /// Unlike the initializing handler there is no pipe filter at the top, because pod messages
        /// arrive on pipes other than 0. Each case checks the pipe itself, and most pipe-0 updates
        /// copy the new data into currentOmni, raise OmniInfoEventWrapper and save cData.
        /// </summary>
        private void ProcessMessage_OmniConnected(OmniBaseMessage msg)      // deal with messages when Omni is connected
        {
            int boardInfoPipe;  // temp variable to drive switch statement on Pipes
            switch (msg.MsgType)
            {
                case MessageType.OmniBoardInfoMessageResponse:         // get board info
                    OmniBoardInfoMessage omniBoardInfoMsg = new OmniBoardInfoMessage(msg);
                    boardInfoPipe = msg.Pipe;
                    // Board info from a non-zero pipe comes from a wireless pod. It is queued in
                    // wirelessPodMessages and does not touch currentOmni.
                    if (boardInfoPipe != 0)
                    {
                        wirelessPodMessages.Add(omniBoardInfoMsg);
                        break;
                    }
                    if (currentOmni != null)
                    {
                        currentOmni.SetInfo(omniBoardInfoMsg.GetInfo());
                        OmniInfoEventWrapper(currentOmni);
                        cData.Save();
                    }
                    break;
                case MessageType.Msg_GetVersionInfo:       // get omni firmware version
                    boardInfoPipe = msg.Pipe;
                    if (boardInfoPipe != 0) break;
                    if (currentOmni != null)
                    {
                        OmniVersionInfoMessage omniVersionInfoMsg = new OmniVersionInfoMessage(msg);
                        currentOmni.SetInfo(omniVersionInfoMsg.GetInfo());
                        OmniInfoEventWrapper(currentOmni);
                        cData.Save();
                    }
                    break;
                case MessageType.OmniGetRaftAddressMessageResponse:
                    boardInfoPipe = msg.Pipe;
                    if (boardInfoPipe != 0) break;
                    if (currentOmni != null)
                    {
                        OmniGetRaftAddressMessage omniGetRaftAddressMsg = new OmniGetRaftAddressMessage(msg);
                        currentOmni.SetInfo(omniGetRaftAddressMsg.GetInfo());
                        OmniInfoEventWrapper(currentOmni);
                        cData.Save();
                    }
                    break;
                case MessageType.OmniPodSetsRaftAddress:
                    boardInfoPipe = msg.Pipe;
                    if (boardInfoPipe != 0) break;
                    if (currentOmni != null)
                    {
                        OmniSetRaftAddressMessage omniSetRaftAddressMsg = new OmniSetRaftAddressMessage(msg);
                        currentOmni.SetInfo(omniSetRaftAddressMsg.GetInfo());
                        OmniInfoEventWrapper(currentOmni);
                        cData.Save();
                    }
                    break;
                case MessageType.OmniGetRaftConfigurationMessageResponse:
                    boardInfoPipe = msg.Pipe;
                    if (boardInfoPipe != 0) break;
                    if (currentOmni != null)
                    {
                        OmniGetRaftConfigurationMessage omniGetRaftConfigurationMsg = new OmniGetRaftConfigurationMessage(msg);
                        currentOmni.SetInfo(omniGetRaftConfigurationMsg.GetInfo(), -1);
                        OmniInfoEventWrapper(currentOmni);
                        cData.Save();
                    }
                    break;
                case MessageType.OmniSetRaftConfigurationMessageResponse:
                    boardInfoPipe = msg.Pipe;
                    if (boardInfoPipe != 0) break;
                    if (currentOmni != null)
                    {
                        OmniSetRaftConfigurationMessage omniSetRaftConfigurationMsg = new OmniSetRaftConfigurationMessage(msg);
                        currentOmni.SetInfo(omniSetRaftConfigurationMsg.GetInfo(), -1);
                        OmniInfoEventWrapper(currentOmni);
                        cData.Save();
                    }
                    break;
                case MessageType.OmniBluetoothMessageResponse:
                    boardInfoPipe = msg.Pipe;
                    if (boardInfoPipe != 0) break;
                    // The Bluetooth state is updated and reported, but unlike the cases above
                    // cData is not saved.
                    if (currentOmni != null)
                    {
                        OmniBluetoothMessage omniBluetoothMsg = new OmniBluetoothMessage(msg);
                        currentOmni.BTState = omniBluetoothMsg.State;
                        OmniInfoEventWrapper(currentOmni);
                    }
                    break;
                case MessageType.OmniGetRSSIMessageResponse:
                    boardInfoPipe = msg.Pipe;
                    if (boardInfoPipe != 0) break;
                    // One RSSI message carries values for three pods. Each pod is looked up by its
                    // Pipe label "1", "2" or "3", and only pods that are present and connected get
                    // the new value and an update event.
                    if (currentOmni != null)
                    {
                        OmniGetRSSIMessage omniRSSIMsg = new OmniGetRSSIMessage(msg);
                        CompletePodData cpd = wirelessPodInfo.Find(it => it.Pipe == "1");
                        if (cpd != null)
                        {
                            if (cpd.Connected)
                            {
                                cpd.RSSI = omniRSSIMsg.RSSI_Pod1;
                                PodUpdateEventWrapper(cpd.MACAddress, cpd.BatteryLife, cpd.BatteryCharging, cpd.RSSI);
                            }
                        }
                        cpd = wirelessPodInfo.Find(it => it.Pipe == "2");
                        if (cpd != null)
                        {
                            if (cpd.Connected)
                            {
                                cpd.RSSI = omniRSSIMsg.RSSI_Pod2;
                                PodUpdateEventWrapper(cpd.MACAddress, cpd.BatteryLife, cpd.BatteryCharging, cpd.RSSI);
                            }
                        }
                        cpd = wirelessPodInfo.Find(it => it.Pipe == "3");
                        if (cpd != null)
                        {
                            if (cpd.Connected)
                            {
                                cpd.RSSI = omniRSSIMsg.RSSI_Pod3;
                                PodUpdateEventWrapper(cpd.MACAddress, cpd.BatteryLife, cpd.BatteryCharging, cpd.RSSI);
                            }
                        }
                    }
                    break;
                case MessageType.OmniMotionData:
                    boardInfoPipe = msg.Pipe;
                    if (boardInfoPipe != 0) break;
                    ProcessMotionData(msg);
                    break;
                case MessageType.OmniRawData:
                    boardInfoPipe = msg.Pipe;
                    if (boardInfoPipe != 0) break;
                    ProcessRawData(msg);
                    break;
                case MessageType.OmniPodBatteryLifeMessageResponse:
                    boardInfoPipe = msg.Pipe;
                    // Battery reports only come from pods, so pipe 0 is ignored here. The pod
                    // number is turned into a label with GetPipeLabel to find the matching entry
                    // in wirelessPodInfo.
                    if (boardInfoPipe == 0) break;
                    OmniPodBatteryLifeMessage obattMsg = new OmniPodBatteryLifeMessage(msg);
                    CompletePodData cdpBat = wirelessPodInfo.Find(it => it.Pipe == GetPipeLabel(obattMsg.Pod));
                    if (cdpBat != null)
                    {
                        // changed must be worked out before SetInfo overwrites the stored values.
                        // For example, a known level of 80 that is still 80 and not charging
                        // raises no event, while the first reading always does because
                        // BatteryLifeKnown is false.
                        bool changed = !cdpBat.BatteryLifeKnown || cdpBat.BatteryCharging != obattMsg.IsCharging || cdpBat.BatteryLife != obattMsg.BatteryLife;
                        cdpBat.SetInfo(obattMsg.GetInfo());
                        if (changed)
                            PodUpdateEventWrapper(cdpBat.MACAddress, obattMsg.BatteryLife, obattMsg.IsCharging, cdpBat.RSSI);
                    }
                    break;
                case MessageType.Msg_GetGamepadMode:
                    // The game mode is parsed as during initialization, but nothing follows in the
                    // chain.
                    OmniGetGamepadModeMessage omniGGPMMsg = new OmniGetGamepadModeMessage(msg);
                    if (Enum.IsDefined(typeof(OmniMode), omniGGPMMsg.GameMode))    // confirm game mode is valid
                        currentOmni.ForwardOnly = omniGGPMMsg.GameMode == OmniMode.OmniMode_Gamepad_Forward_Only;
                    else
                        currentOmni.ForwardOnly = false;
                    break;
                case MessageType.Msg_ChangeGamepadMode:
                    OmniChangeGamepadModeMessage omniCGPMMsg = new OmniChangeGamepadModeMessage(msg);
                    // In this message a Mode of 0 means forward-only.
                    currentOmni.ForwardOnly = omniCGPMMsg.Mode == 0;
                    break;
                case MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse:
                    // Only an Omni whose movement is currently enabled changes to disabled, raises
                    // an info event and logs the change. Any other status ignores the notice.
                    if (currentOmni.SAPStatus == SecureAuthenticationProtocolStatus.Secure_EnabledMovement)
                    {
                        currentOmni.SAPStatus = SecureAuthenticationProtocolStatus.Secure_DisabledMovement;
                        OmniInfoEventWrapper(currentOmni);
                        WriteToFile_IOI_Message("Movement Disabled (HW Notification)");
                    }
                    break;
                // Com errors are ignored while connected.
                case MessageType.OmniComError:          // Comm error between the com port and TIVA
                    break;
                case MessageType.BT_Disconnected_Errored:           // notification something went wrong
                // Both notices end in Disconnected and tell the serial thread to disconnect.
                // Errored is true only for BT_Disconnected_Errored.
                case MessageType.OmniDisconnectedMessageResponse:              // notification the serial port was closed.
                    ChangeState_Omni(OmniState.Disconnected);
                    SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage { Errored = msg.MsgType == MessageType.BT_Disconnected_Errored });
                    break;
                case MessageType.OmniShutdownMessage:               // user closed program or otherwise stopped
                    threadMgr.StopAllThreads();
                    break;
            }
        }

        /// <summary>
        /// A wireless pod's Pipe label is its pipe number as text ("1", "2", "3").
        /// </summary>
        private string GetPipeLabel(int pipe)
        {
            // The result must match the Pipe strings stored on CompletePodData, because the
            // battery lookup compares them directly; for example pod 2 gives "2".
            return pipe.ToString();
        }
        #endregion
        #region MsgProcess_OmniError
        /// <summary>
        /// In the error state most messages are ignored, including version info, motion and raw
        /// data, com errors and Bluetooth failures. Only a port-closed notice moves the state to
        /// Disconnected, and a shutdown stops the threads. Types not listed fall through the switch
        /// with no effect.
        /// </summary>
        private void ProcessMessage_OmniError(OmniBaseMessage msg)      // deal with messages in Omni Error state
        {
            switch (msg.MsgType)
            {
                case MessageType.Msg_GetVersionInfo:       // omni version info
                    break;
                case MessageType.OmniMotionData:        // motion data
                    break;
                case MessageType.OmniRawData:           // raw data
                    break;
                case MessageType.OmniComError:          // Comm error between the com port and TIVA
                    break;
                case MessageType.BT_Disconnected_Errored:           // notification something went wrong
                    break;
                case MessageType.OmniDisconnectedMessageResponse:              // notification the serial port was closed.
                    // Leaving Error goes only through Disconnected, and the serial thread is told
                    // to disconnect without the errored flag.
                    ChangeState_Omni(OmniState.Disconnected);
                    SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage { Errored = false });
                    break;
                case MessageType.OmniShutdownMessage:               // user or otherwise stopped the threads.
                    // Shutdown is handled the same way in all three states, by stopping every
                    // thread through threadMgr.
                    threadMgr.StopAllThreads();
                    break;
            }
        }
        #endregion
    }
}
