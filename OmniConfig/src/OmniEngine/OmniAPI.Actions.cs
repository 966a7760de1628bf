/*
 * Turns requests for the Omni device (OmniAction) and for the pods (PodAction) into state-machine
 * changes and serial requests. StartAction chooses a branch by action type. Most branches change
 * the Omni or Pod state, store the action's parameters in shared fields, and send the first
 * request to a serial thread; the returned flag tells the caller whether the action started.
 * Wireless detection takes two actions. StartWirelessDetection clears wirelessPodMessages, sends
 * one board-info request per detected pipe and starts a timer. ProcessWirelessResponses then
 * matches the replies against wirelessPodInfo: it drops pods, adds pods and queues pipes that need
 * initialization. The utilities below compare hex version strings, log the IOI serial-port
 * counters on a timer under IOISerialPortLock, join lists for log lines and append a program-start
 * line to the state file.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using OmniCommon;
using OmniCommon.Messages;

namespace OmniEngine
{
    internal partial class OmniAPI
    {
        // ///////////////////////////////////////////////////////////////////////////
        // ///////////////////////////////////////////////////////////////////////////
        // ///////////////////////////////////////////////////////////////////////////
        // action Functions
        // ///////////////////////////////////////////////////////////////////////////

        // Returns whether or not successfully started action, if not, not to send into thread
        private bool StartAction(IAction action)
        {
            // Stays false for unmatched action types and for any case whose precondition fails, so
            // those actions report "not started".
            bool success = false;

            if (action is OmniAction)
            {
                OmniAction userAction = (OmniAction)action;
                // Most cases change state before sending their request, so the reply is handled in
                // the state that matches the request.
                switch (userAction.ActionType)
                {
                    case OmniActionType.CheckBattery:
                        // With no known wireless pods, nothing is queued and the action returns
                        // false.
                        if (wirelessPodInfo.Count > 0)
                        {
                            // Clears pipes left over from an earlier battery round before the
                            // connected pods are queued again.
                            Battery_PipesToCheck.Clear();

                            foreach (CompletePodData pod in wirelessPodInfo)
                            {
                                CompletePodData temp = pod;
                                if (temp.Connected)
                                {
                                    int pipe;
                                    // Pipe is stored as text. A pod whose pipe does not parse as
                                    // an integer is skipped rather than failing the action; for
                                    // example "2" enqueues 2 and "" enqueues nothing.
                                    if (Int32.TryParse(temp.Pipe, out pipe))
                                    {
                                        Battery_PipesToCheck.Enqueue(pipe);
                                    }
                                }
                            }

                            // Do not disable other processes (like motion)
                            if (Battery_PipesToCheck.Count > 0)
                            {
                                ChangeState_Omni(OmniState.BatteryProcessing);

                                success = true;

                                // Peek leaves the first pipe at the head of the queue, so
                                // Battery_PipesToCheck still holds every queued pipe after this
                                // single request is sent.
                                SendRequest(OMNI_SERIAL_THREAD, new OmniPodBatteryLifeMessage() { Pipe = Battery_PipesToCheck.Peek() });
                            }
                        }
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.StartWirelessDetection:
                        {
                            // wirelessRequestCounter restarts at 1 at the start of each detection
                            // round.
                            wirelessRequestCounter = 1;

                            // Drops replies left from an earlier round, so
                            // ProcessWirelessResponses counts only replies received after this
                            // point.
                            wirelessPodMessages.Clear();

                            // These sleeps block the calling thread. With two detected pipes the
                            // loop and this sleep hold it for about 150 ms (50 + 2 × 50).
                            Thread.Sleep(50);

                            foreach (int pipe in WirelessPipes_DetectedSystem)
                            {
                                // One board-info request goes to each detected pipe, sent with
                                // SendRequestWithoutFollowUp rather than the SendRequest used by
                                // most other cases.
                                SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage() { Pipe = pipe });
                                Thread.Sleep(50);
                            }

                            // After WirelessCheckDelayTime ms, WirelessSmallTimerEvent runs on a
                            // thread-pool thread. A System.Timers.Timer repeats by default
                            // (AutoReset is true) until it is stopped.
                            wirelessSmallTimer = new System.Timers.Timer(WirelessCheckDelayTime);
                            wirelessSmallTimer.Elapsed += WirelessSmallTimerEvent;
                            wirelessSmallTimer.Start();
                        }
                        // success is left false here, so the caller treats this action as not
                        // started even though requests were sent.
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.ProcessWirelessResponses:
                        {
                            // Filter out responses to only have the latest responses for 1 of each pipe
                            WriteToFile_IOI_Message("Processing Wireless Responses; Total number of responses: " + wirelessPodMessages.Count);

                            // FindLast keeps the newest message for each pipe. For example,
                            // replies [pipe 1 MAC A, pipe 2 MAC B, pipe 1 MAC C] give [C, B];
                            // Contains uses Equals, so a message already taken is not added twice.
                            List<OmniBoardInfoMessage> filteredMessages = new List<OmniBoardInfoMessage>();

                            foreach (var msg in wirelessPodMessages)
                            {
                                OmniBoardInfoMessage temp = (OmniBoardInfoMessage)wirelessPodMessages.FindLast(it => it.Pipe == msg.Pipe);
                                if (!filteredMessages.Contains(temp)) filteredMessages.Add(temp);
                            }

                            // The raw replies are discarded once filtered; everything below works
                            // only on filteredMessages.
                            wirelessPodMessages.Clear();

                            // Builds the MAC list for the log line; the trailing ", " is not
                            // trimmed here, unlike GetQuickString.
                            string tempString = string.Empty;
                            foreach (var part in filteredMessages)
                            {
                                OmniBoardInfoMessage temp = part;
                                tempString += temp.MACAddress + ", ";
                            }
                            WriteToFile_IOI_Message("Processing Wireless Responses; Unique MACS: " + tempString);

                            // /////////////////////////////////////////////////////////////

                            int[] podListMessagesPerPipe = new int[WirelessPipes_DetectedSystem.Length];
                            foreach (var message in filteredMessages)
                            {
                                OmniBoardInfoMessage temp = message;
                                for (int i = 0; i < WirelessPipes_DetectedSystem.Length; i++)
                                {
                                    if (temp.Pipe == WirelessPipes_DetectedSystem[i])
                                    {
                                        podListMessagesPerPipe[i] += 1;
                                        break;
                                    }
                                }
                            }

                            WriteToFile_IOI_Message($"Processing Wireless Responses; Pipe 1: {podListMessagesPerPipe[0]}, Pipe 2: {podListMessagesPerPipe[1]}");

                            // /////////////////////////////////////////////////////////////

                            List<string> validResponses = new List<string>();
                            List<string> nonInitMACS = new List<string>();

                            // Sorts the pipes by counter: exactly one message makes its MAC a
                            // valid response, more than one puts each MAC in nonInitMACS, and zero
                            // adds nothing. Find and FindAll run their lambdas at once, so the
                            // captured i is the current index.
                            for (int i = 0; i < podListMessagesPerPipe.Length; i++)
                            {
                                if (podListMessagesPerPipe[i] == 1)
                                {
                                    validResponses.Add(filteredMessages.Find(it => it.Pipe == WirelessPipes_DetectedSystem[i]).MACAddress);
                                }
                                else if (podListMessagesPerPipe[i] > 1)
                                {
                                    var pods = filteredMessages.FindAll(it => it.Pipe == WirelessPipes_DetectedSystem[i]);
                                    foreach (var pod in pods)
                                    {
                                        OmniBoardInfoMessage temp = pod;
                                        nonInitMACS.Add(temp.MACAddress);
                                    }
                                }
                            }

                            // /////////////////////////////////////////////////////////////

                            WriteToFile_IOI_Message(string.Format("Processing Wireless Responses; Valid MACs (1 per pipe): {0}", GetQuickString(validResponses)));
                            WriteToFile_IOI_Message(string.Format("Processing Wireless Responses; Non-Init MACs (2+ per pipe): {0}", GetQuickString(nonInitMACS)));

                            // /////////////////////////////////////////////////////////////

                            // Drop pods if necessary. We don't drop if 2 different pods were found on both pipes
                            bool canDropPods = true;

                            // canDropPods becomes false only when pipe "1" and pipe "2" each hold
                            // exactly one known pod and motion data is still recent. Every other
                            // combination only logs its reason and leaves dropping allowed.
                            List<CompletePodData> podCheck1 = wirelessPodInfo.FindAll(it => it.Pipe == "1");
                            if (podCheck1.Count == 1)
                            {
                                List<CompletePodData> podCheck2 = wirelessPodInfo.FindAll(it => it.Pipe == "2");
                                if (podCheck2.Count == 1)
                                {
                                    // dont drop if streaming data

                                    DateTime now = DateTime.Now.ToUniversalTime();

                                    TimeSpan timeDiff = (now - LastMotionData);
                                    if (timeDiff < LastMotionDataDropTime)
                                    {
                                        canDropPods = false;
                                        WriteToFile_IOI_Message(string.Format("Processing Wireless Responses; Can NOT drop pods (streaming data), last data: {0}, now: {1}, delta: {2}, limit: {3}",
                                            LastMotionData.ToString(), now.ToString(), timeDiff.ToString(), LastMotionDataDropTime.ToString()));
                                    }
                                    else
                                    {
                                        WriteToFile_IOI_Message(string.Format("Processing Wireless Responses; Can drop pods (no streaming data), last data: {0}, now: {1}, delta: {2}, limit: {3}",
                                            LastMotionData.ToString(), now.ToString(), timeDiff.ToString(), LastMotionDataDropTime.ToString()));
                                    }
                                }
                                else
                                {
                                    if (podCheck2.Count == 0) WriteToFile_IOI_Message("Processing Wireless Responses; Can drop pods (pipe 2 empty)");
                                    else WriteToFile_IOI_Message("Processing Wireless Responses; Can drop pods (pipe 2 has multiple pods)");
                                }
                            }
                            else
                            {
                                if (podCheck1.Count == 0) WriteToFile_IOI_Message("Processing Wireless Responses; Can drop pods (pipe 1 empty)");
                                else WriteToFile_IOI_Message("Processing Wireless Responses; Can drop pods (pipe 1 has multiple pods)");
                            }

                            // ////

                            bool stateChanges = false;
                            // Removes every known pod whose MAC was not a valid single response,
                            // and every pod that was a valid response but is not Connected. The
                            // MACs are collected first because removing from wirelessPodInfo while
                            // enumerating it would throw InvalidOperationException.
                            if (canDropPods)
                            {
                                // order list first for traveling below
                                List<string> wirelessMacsInConnectState = new List<string>();
                                foreach (var pod in wirelessPodInfo)
                                {
                                    CompletePodData temp = pod;
                                    if (!validResponses.Contains(temp.MACAddress)) wirelessMacsInConnectState.Add(temp.MACAddress);
                                    else if (!temp.Connected) wirelessMacsInConnectState.Add(temp.MACAddress);
                                }

                                foreach (var pod in wirelessMacsInConnectState)
                                {
                                    wirelessPodInfo.RemoveAll(it => it.MACAddress == pod);
                                    WriteToFile_IOI_Message("Pod Disconnected (wireless), MAC: " + pod);
                                }

                                // Any removal sets stateChanges, which later raises the pod info
                                // event once for this whole pass.
                                if (wirelessMacsInConnectState.Count > 0) stateChanges = true;
                            }

                            // FindAll returns a new list, so RemoveAll on wirelessPodInfo inside
                            // this loop does not disturb the enumeration. A removed pod whose MAC
                            // is a valid response is queued for initialization further down,
                            // because its MAC is no longer found.
                            var results = wirelessPodInfo.FindAll(it => it.Pipe == "1");
                            if (results != null)
                            {
                                foreach (var pod in results)
                                {
                                    CompletePodData temp = pod;

                                    // Pipe 1 is missing, is it 2 now?
                                    OmniBoardInfoMessage newPipe = filteredMessages.Find(it => it.MACAddress == temp.MACAddress);
                                    if (newPipe != null)
                                    {
                                        // The message pipe is numeric and the pod pipe is text, so
                                        // the number is turned into text first; for example 2
                                        // gives "2", which differs from "1" and counts as a swap.
                                        if (newPipe.Pipe.ToString() != temp.Pipe)
                                        {
                                            stateChanges = true;
                                            wirelessPodInfo.RemoveAll(it => it.MACAddress == newPipe.MACAddress);
                                            WriteToFile_IOI_Message("Pod Disconnected (wireless), MAC: " + newPipe.MACAddress + "; Fast swapped from pipe 1 to 2");
                                        }
                                    }
                                }
                            }

                            // The same swap check for pods recorded on pipe "2". A pod already
                            // removed in the pipe "1" pass is not in this fresh list.
                            results = wirelessPodInfo.FindAll(it => it.Pipe == "2");
                            if (results != null)
                            {
                                foreach (var pod in results)
                                {
                                    CompletePodData temp = pod;

                                    // Pipe 2 is missing, is it 1 now?
                                    OmniBoardInfoMessage newPipe = filteredMessages.Find(it => it.MACAddress == temp.MACAddress);
                                    if (newPipe != null)
                                    {
                                        if (newPipe.Pipe.ToString() != temp.Pipe)
                                        {
                                            stateChanges = true;
                                            wirelessPodInfo.RemoveAll(it => it.MACAddress == newPipe.MACAddress);
                                            WriteToFile_IOI_Message("Pod Disconnected (wireless), MAC: " + newPipe.MACAddress + "; Fast swapped from pipe 2 to 1");
                                        }
                                    }
                                }
                            }

                            ///////////////////////////////////////////////////////////////////////////////		

                            // Add missing pod info for multiple pods per pipe
                            foreach (var mac in nonInitMACS)
                            {
                                // MACs from pipes with several replies are added straight from
                                // their board-info message, without the initialization request
                                // sequence used for valid responses.
                                CompletePodData exists = wirelessPodInfo.Find(it => it.MACAddress == mac);
                                if (exists == null)
                                {
                                    OmniBoardInfoMessage pod = filteredMessages.Find(it => it.MACAddress == mac);
                                    if (pod != null)
                                    {
                                        CompletePodData newPod = new CompletePodData();
                                        // Takes the pod's info from the message; Pipe is set
                                        // afterwards as text to match how wirelessPodInfo stores
                                        // pipes.
                                        newPod.SetInfo(pod.GetInfo());
                                        newPod.Pipe = pod.Pipe.ToString();
                                        wirelessPodInfo.Add(newPod);

                                        stateChanges = true;

                                        WriteToFile_IOI_Message("Pod Connected (wireless); Multi-pod Init Pipe: " + pod.Pipe);
                                    }
                                }
                            }

                            // ////

                            // order list first for traveling below
                            List<string> wirelessMacsInInitState = new List<string>();
                            // Valid responses with no entry in wirelessPodInfo still need
                            // initialization; this includes pods removed above for being
                            // disconnected or swapped.
                            foreach (var mac in validResponses)
                            {
                                CompletePodData exists = wirelessPodInfo.Find(it => it.MACAddress == mac);
                                if (exists == null) wirelessMacsInInitState.Add(mac);
                            }
                            WriteToFile_IOI_Message("Processing Wireless Responses; Initializing MACS: " + GetQuickString(wirelessMacsInInitState));

                            if (wirelessMacsInInitState.Count > 0)
                            {
                                // The pipes are queued in the same order as
                                // wirelessMacsInInitState. Find cannot miss, because each valid
                                // MAC was taken from filteredMessages.
                                wirelessPipesToInit.Clear();
                                foreach (var mac in wirelessMacsInInitState)
                                {
                                    wirelessPipesToInit.Enqueue(filteredMessages.Find(it => it.MACAddress == mac).Pipe);
                                }

                                ChangeState_Omni(OmniState.InitializeWireless);

                                // Only this step sets success in this case. If nothing needs
                                // initialization, the action returns false even when pods were
                                // dropped or added.
                                success = true;

                                // Only the first queued pipe is requested here; Peek leaves it in
                                // wirelessPipesToInit.
                                SendRequest(OMNI_SERIAL_THREAD, new OmniBoardInfoMessage() { Pipe = wirelessPipesToInit.Peek() });
                            }

                            ///////////////////////////////////////////////////////////////////////////////		

                            if (stateChanges) PodInfoEventWrapper();
                        }
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.UpdateRadio:
                        {
                            // Any exception while reading or converting the hex file is caught. It
                            // raises the read-file failure event and returns false without any
                            // state change.
                            try
                            {
                                var hexObject = new IntelHex();

                                IntelHexData data;
                                // A non-empty FileName is read as a path; otherwise the Firmware
                                // property is passed to ReadHexFile.
                                if (userAction.FileName != string.Empty) data = hexObject.ReadHexFile(userAction.FileName);
                                else data = hexObject.ReadHexFile(userAction.Firmware);

                                // Resets the bootloader progress fields before the state changes,
                                // so an upload always starts at sentence index 0 on attempt 1.
                                omniFirmwareSentences = BootloaderUpdater.GetBootloaderSentences(data);
                                AlreadySentStartBLFlag = false;
                                last_ack = 255;
                                omniBootloaderDataAttempt = 1;
                                omniFirmwareSentenceIndex = 0;
                                RadioToUpgrade = userAction.Radio;

                                // In the Error state no request is sent; a bootloader message is
                                // handed straight to ProcessMessage_OmniBootLoader.
                                if (omniState == OmniState.Error)
                                {
                                    // Don't need to send if pod already in bootloader, unfortunately it doesn't check this
                                    // specific state, it goes to the other state processing, so lets sending some random
                                    // bootloader message to get it into the correct function

                                    ChangeState_Omni(OmniState.BootLoader);

                                    ProcessMessage_OmniBootLoader(new OmniSetRawDataMessage(RawDataSelection.AllOff()));
                                }
                                else
                                {
                                    ChangeState_Omni(OmniState.BootLoader);
                                    // Outside the Error state, motion streaming is turned off
                                    // first, and a progress string goes to the firmware listeners.
                                    SendRequest(OMNI_SERIAL_THREAD, new OmniSetMotionDataMessage(MotionDataSelection.AllOff()));
                                    FirmwareDataEventWrapper("Radio.Preparing;1;5");
                                }

                                success = true;
                            }
                            catch
                            {
                                // Listeners get the failure constant in place of a progress
                                // string.
                                FirmwareDataEventWrapper(OmniRadioFirmwareUpgrade_Failure_ReadFile);
                                success = false;
                            }
                        }
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.UpdateTiva:
                        // The state changes first. The Omni is then reported as disconnected and
                        // wireless pods are cleared, and the pod event fires only if any pods were
                        // listed.
                        ChangeState_Omni(OmniState.TivaDFU);

                        currentOmni = CompleteOmniData.GetDisconnectedData(OmniErrors.OK);
                        OmniInfoEventWrapper(currentOmni);
                        if (wirelessPodInfo.Count > 0)
                        {
                            wirelessPodInfo.Clear();
                            PodInfoEventWrapper();
                        }

                        // The Tiva file name and firmware are kept in fields; the request sent
                        // next carries only the Errored flag.
                        _TivaFileName = userAction.FileName;
                        _TivaFirmware = userAction.Firmware;
                        SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage() { Errored = true });

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.ChangeRaftUnivConfiguration:
                        {
                            // The target configuration is stored before the request, which only
                            // asks for the current configuration.
                            ChangeState_Omni(OmniState.ChangeRaftUnivConfig);

                            OmniRaftUnivChange = userAction.RaftUnivConfiguration;

                            int pipe = 0;
                            // RadioNumber_1 uses pipe 8 and RadioNumber_2 pipe 0. Any other Radio
                            // value leaves pipe at 0, the same as radio 2.
                            switch (userAction.Radio)
                            {
                                case RadioNumber.RadioNumber_1: pipe = 8; break;
                                case RadioNumber.RadioNumber_2: pipe = 0; break;
                            }

                            SendRequest(OMNI_SERIAL_THREAD, new OmniGetRaftConfigurationMessage() { Pipe = pipe });

                            success = true;
                        }
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.ChangeMostRaftUnivConfiguration:
                        {
                            ChangeState_Omni(OmniState.ChangeMostRaftUnivConfig);

                            // Same flow as the single-configuration case, using the Most variant
                            // field and state; it has the same radio-to-pipe mapping.
                            OmniRaftUnivChange_Most = userAction.RaftConfigurationMost;

                            int pipe = 0;
                            switch (userAction.Radio)
                            {
                                case RadioNumber.RadioNumber_1: pipe = 8; break;
                                case RadioNumber.RadioNumber_2: pipe = 0; break;
                            }

                            SendRequest(OMNI_SERIAL_THREAD, new OmniGetRaftConfigurationMessage() { Pipe = pipe });

                            success = true;
                        }
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.ChangeBluetooth:
                        ChangeState_Omni(OmniState.WaitingForReply);

                        // Sends the requested BTState as a SET with no comparison to the current
                        // state; success is always true.
                        SendRequest(OMNI_SERIAL_THREAD, new OmniBluetoothMessage(BluetoothGetOrSet.SET, userAction.BTState));

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.ChangeGameMode:
                        {
                            // GamePadMode is written even when the mode is unchanged. Only a real
                            // change updates the software library, raises the info event and calls
                            // Save.
                            OmniModeList prevMode = currentOmni.GamePadMode;
                            OmniModeList curMode = userAction.GameMode;
                            currentOmni.GamePadMode = userAction.GameMode;
                            if (prevMode != curMode)
                            {
                                // Change Software Mode here for responsiveness (changing filter types)
                                if (softwareMotionLibrary != null)
                                    softwareMotionLibrary.SetMode(curMode);

                                OmniInfoEventWrapper(currentOmni);

                                cData.Save();
                                // A Bluetooth request is sent only when switching into or out of
                                // a Bluetooth mode. Bluetooth maps to KeyboardConnected, BluetoothDecoupled to
                                // MultiTouchConnected, and every other mode to BluetoothDisconnected.
                                if (prevMode == OmniModeList.Bluetooth || prevMode == OmniModeList.BluetoothDecoupled || curMode == OmniModeList.Bluetooth || curMode == OmniModeList.BluetoothDecoupled)
                                {
                                    ChangeState_Omni(OmniState.WaitingForReply);

                                    // For example, changing from Bluetooth to any non-Bluetooth
                                    // mode sends BluetoothDisconnected, while changing between two
                                    // non-Bluetooth modes sends nothing.
                                    BluetoothState bluetooth = (curMode == OmniModeList.Bluetooth) ? BluetoothState.KeyboardConnected : (curMode == OmniModeList.BluetoothDecoupled) ? BluetoothState.MultiTouchConnected : BluetoothState.BluetoothDisconnected;

                                    SendRequest(OMNI_SERIAL_THREAD, new OmniBluetoothMessage(BluetoothGetOrSet.SET, bluetooth));

                                    success = true;
                                }
                                else
                                {
                                    // The mode did change locally, but no device request was sent,
                                    // so the action reports not started.
                                    success = false;
                                }
                            }
                            else
                            {
                                success = false;
                            }
                        }
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.ChangeForwardOnlyMode:
                        {
                            bool prevMode = currentOmni.ForwardOnly;
                            bool curMode = userAction.Enable;
                            if (prevMode != curMode)
                            {
                                // Forward-only is sent to the firmware as the forward-only mode byte,
                                // and turning it off sends OmniGamepad. currentOmni.ForwardOnly is
                                // not updated here.
                                OmniMode realMode = (curMode == true) ? OmniMode.OmniMode_Gamepad_Forward_Only : OmniMode.OmniGamepad;

                                ChangeState_Omni(OmniState.WaitingForReply);

                                // The OmniMode value is sent as a single byte.
                                SendRequest(OMNI_SERIAL_THREAD, new OmniChangeGamepadModeMessage((byte)realMode));

                                success = true;
                            }
                            else
                            {
                                success = false;
                            }
                        }
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.SetStreamingMotionData:
                        // This and the cases below share one pattern: set WaitingForReply, send
                        // one message built from the action's field, and return true with no
                        // precondition.
                        ChangeState_Omni(OmniState.WaitingForReply);

                        SendRequest(OMNI_SERIAL_THREAD, new OmniSetMotionDataMessage(userAction.MotionSelection));

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.SetStreamingRawData:
                        ChangeState_Omni(OmniState.WaitingForReply);

                        SendRequest(OMNI_SERIAL_THREAD, new OmniSetRawDataMessage(userAction.RawSelection));

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.FCCTestEnable:
                        ChangeState_Omni(OmniState.WaitingForReply);

                        SendRequest(OMNI_SERIAL_THREAD, new OmniFCCTestEnableMessage());

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.FCCTestMode:
                        ChangeState_Omni(OmniState.WaitingForReply);

                        SendRequest(OMNI_SERIAL_THREAD, new OmniFCCTestModeMessage(userAction.FCCMode));

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.SetSensitivity:
                        ChangeState_Omni(OmniState.WaitingForReply);

                        SendRequest(OMNI_SERIAL_THREAD, new OmniSetSensitivityMessage(userAction.Senstivity));

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.DisableMovement:
                        ChangeState_Omni(OmniState.WaitingForReply);

                        SendRequest(OMNI_SERIAL_THREAD, new OmniDisableMovement());

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.EnableChallenge1:
                        // KeyRandom and KeyHashed are passed to the challenge messages exactly as
                        // given in the action.
                        ChangeState_Omni(OmniState.WaitingForReply);

                        SendRequest(OMNI_SERIAL_THREAD, new OmniEnableChallenge1(userAction.KeyRandom));

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case OmniActionType.EnableChallenge2:
                        ChangeState_Omni(OmniState.WaitingForReply);

                        SendRequest(OMNI_SERIAL_THREAD, new OmniEnableChallenge2(userAction.KeyHashed));

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    default:
                        // none
                        break;
                }
            }
            else if (action is PodAction)
            {
                PodAction podAction = (PodAction)action;
                switch (podAction.ActionType)
                {
                    // ComPortsToCheck is cleared on both branches before the connect/disconnect
                    // check starts.
                    case PodActionType.Conn_Disconn:
                        ComPortsToCheck.Clear();

                        // Without a port list, the USB thread checks the ports. With a list,
                        // PodConnDisconn_Standard does the work and success stays false whatever
                        // it does.
                        if (podAction.Ports == null)
                        {
                            // this intitialization in the uav creation is using serial port listing directly from OS
                            ChangeState_Pod(PodState.Initializing);

                            success = true;

                            SendRequestWithoutFollowUp(OMNI_POD_USB_THREAD, new OmniCheckUSBMessage());
                        }
                        else
                        {
                            PodConnDisconn_Standard(podAction.Ports);
                        }
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case PodActionType.CheckBattery:
                        // Only pods whose ErrorState is OK are queried. The first port is
                        // requested, and PodComPortList keeps every eligible port in order.
                        if (podInfo.Count > 0)
                        {
                            PodComPortList.Clear();

                            foreach (CompletePodData pod in podInfo)
                            {
                                CompletePodData temp = pod;
                                if (temp.ErrorState == OmniErrors.OK) PodComPortList.Add(temp.ComPort);
                            }

                            if (PodComPortList.Count == 0)
                            {
                                success = false;
                            }
                            else
                            {
                                ChangeState_Pod(PodState.BatteryProcessing);

                                success = true;

                                SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniPodBatteryLifeMessage() { });
                            }
                        }
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case PodActionType.UpdateRadio:
                        {
                            try
                            {
                                // Bootloader settings are reset both before reading and in the
                                // catch block, so a failed read leaves no partial upload state
                                // behind.
                                ResetPodBLSettings();

                                var hexObject = new IntelHex();

                                IntelHexData data;
                                if (podAction.FileName != string.Empty) data = hexObject.ReadHexFile(podAction.FileName);
                                else data = hexObject.ReadHexFile(podAction.Firmware);

                                podFirmwareSentences = BootloaderUpdater.GetBootloaderSentences(data);

                                ChangeState_Pod(PodState.BootLoaderStart);
                                // firmwareComPort is set before the lookup because the Find lambda
                                // reads it.
                                firmwareComPort = podAction.ComPort;

                                // Check if pod already in bootloader, unfortunately it doesn't check this
                                // specific state, it goes to the other state processing, so lets sending some random
                                // bootloader message to get it into the correct function

                                CompletePodData temp = podInfo.Find(it => it.ComPort == firmwareComPort);
                                // Three outcomes. A pod stuck in the bootloader gets a serial
                                // thread and a locally processed disconnected message. Any other
                                // known pod, or a port with no known pod, gets a start-bootloader
                                // request and a progress event.
                                if (temp != null)
                                {
                                    if (temp.ErrorState == OmniErrors.RadioStuckInBootLoader)
                                    {
                                        AddPodSerialThread(firmwareComPort);

                                        OmniBaseMessage oPDisconnectedMessage = new OmniPodDisconnectedMessage();
                                        oPDisconnectedMessage.ComPort = firmwareComPort;
                                        oPDisconnectedMessage.Thread = CreatePodSerialThreadName(firmwareComPort);

                                        // Goes to OmniPodDisconnectedMessage, where it resends OmniCheckUSBMessage, and it will not disconnect this pod
                                        // since in the state of BOOTLOADER_START
                                        ProcessMessage_PodBootLoaderStart(oPDisconnectedMessage);
                                    }
                                    else
                                    {
                                        SendRequest(CreatePodSerialThreadName(podAction.ComPort), new OmniStartBootloaderMessage() { });
                                        FirmwareDataEventWrapper("Pod.Preparing;1;8");
                                    }
                                }
                                else
                                {
                                    SendRequest(CreatePodSerialThreadName(podAction.ComPort), new OmniStartBootloaderMessage() { });
                                    FirmwareDataEventWrapper("Pod.Preparing;1;8");
                                }

                                success = true;
                            }
                            catch
                            {
                                ResetPodBLSettings();
                                FirmwareDataEventWrapper(PodFirmwareUpgrade_Failure_ReadFile);
                                success = false;
                            }
                        }
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case PodActionType.PodAssign:
                        // Passes the assignment fields straight to AssignPods_Unlock and always
                        // returns true.
                        AssignPods_Unlock(podAction.PodAssignmentInfo.BaseAddress0, podAction.PodAssignmentInfo.BaseAddress1, podAction.PodAssignmentInfo.OmniSelection, podAction.PodAssignmentInfo.Powerlevel);

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case PodActionType.ChangeRaftUnivConfiguration:
                        // The state changes and the request is sent only when at least one pod
                        // is OK or Incompatible.
                        if (podInfo.Count > 0)
                        {
                            // PodRaftUnivChange is stored even when no pod qualifies and the
                            // action then returns false.
                            PodRaftUnivChange = podAction.RaftConfiguration;

                            PodComPortList.Clear();

                            foreach (CompletePodData pod in podInfo)
                            {
                                CompletePodData temp = pod;
                                if (temp.ErrorState == OmniErrors.OK || temp.ErrorState == OmniErrors.Incompatible) PodComPortList.Add(temp.ComPort);
                            }

                            if (PodComPortList.Count > 0)
                            {
                                ChangeState_Pod(PodState.ChangeRaftUnivConfig);

                                success = true;

                                SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniGetRaftConfigurationMessage { });
                            }
                        }
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    case PodActionType.ChangeMostRaftUnivConfiguration:
                        // Unlike the previous case, podInfo is not checked: the state, the fields
                        // and a request to podAction.ComPort's thread are set unconditionally.
                        ChangeState_Pod(PodState.ChangeMostRaftUnivConfig);

                        PodRaftUnivChange_Most = podAction.RaftConfigurationMost;

                        PodRaftUnivProtocolChangeComPort = podAction.ComPort;

                        SendRequest(CreatePodSerialThreadName(podAction.ComPort), new OmniGetRaftConfigurationMessage { });

                        success = true;
                        break;

                    // /////////////////////////////////////////////////////////////////////

                    default:
                        // none
                        break;
                }
            }

            // Reaches here with the flag set by the chosen case; neither an OmniAction nor a
            // PodAction returns false.
            return success;
        }

        // ///////////////////////////////////// UTILITIES ///////////////////////////////////////////

        private static bool IsUpToDate(string installed, string required)
        {
            // Equal strings return true without any parsing.
            if (installed == required) return true;

            // Dots are removed and the digits are read as one hex number. For example "1.2.3"
            // becomes 0x123 = 291 and "1.3" becomes 0x13 = 19, so 1.2.3 counts as up to date
            // against 1.3.
            string newInstalled = installed.Replace(".", "");
            string newRequired = required.Replace(".", "");

            // Convert.ToUInt32 throws FormatException for non-hex characters and OverflowException
            // past eight hex digits; nothing here catches these.
            uint uInstalled = Convert.ToUInt32(newInstalled, 16);
            uint uRequired = Convert.ToUInt32(newRequired, 16);

            if (uInstalled < uRequired) return false;

            return true;
        }

        /// <summary>
        /// The new timer replaces the field while IOISerialPortLock is held, so this cannot
        /// interleave with Stop or the Elapsed handler taking the same lock.
        /// </summary>
        private void IOISerialPortTimer_Start()
        {
            bool gotLock = false;
            try
            {
                System.Threading.Monitor.Enter(IOISerialPortLock, ref gotLock);

                IOISerialPortTimer = new System.Timers.Timer(IOISerialPortTimer_Period);
                IOISerialPortTimer.Elapsed += IOISerialPortTimer_Elapsed;
                IOISerialPortTimer.Start();
            }
            finally { if (gotLock) System.Threading.Monitor.Exit(IOISerialPortLock); }
        }

        /// <summary>
        /// The outer catch swallows every exception, so Stop never throws to its caller. Setting
        /// the field to null makes a second call do nothing.
        /// </summary>
        private void IOISerialPortTimer_Stop()
        {
            try
            {
                bool gotLock = false;
                try
                {
                    System.Threading.Monitor.Enter(IOISerialPortLock, ref gotLock);

                    if (IOISerialPortTimer != null)
                    {
                        IOISerialPortTimer.Stop();
                        IOISerialPortTimer = null;
                    }
                }
                finally { if (gotLock) System.Threading.Monitor.Exit(IOISerialPortLock); }
            }
            catch { }
        }

        /// <summary>
        /// Reads and resets the counters while holding IOISerialPortLock. Any code that also takes
        /// this lock cannot add counts between the log line and the reset.
        /// </summary>
        private void IOISerialPortTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            bool gotLock = false;
            try
            {
                System.Threading.Monitor.Enter(IOISerialPortLock, ref gotLock);

                string message = string.Format("SerialPort Message Count: {0}, Movement: {1}, Ex Message: {2}", IOISerialPortMotionMessage_Counter,
                    IOISerialPortMotionMessage_Movement ? "Yes" : "No", IOISerialPortMotionMessage_Message);

                WriteToFile_IOI_Message(message);
                IOISerialPortMotionMessage_Counter = 0;
                IOISerialPortMotionMessage_Movement = false;
            }
            finally
            {
                if (gotLock) System.Threading.Monitor.Exit(IOISerialPortLock);
            }

        }

        /// <summary>
        /// Joins with ", ". For example ["A", "B"] gives "A, B"; an empty list or null gives an
        /// empty string.
        /// </summary>
        private string GetQuickString(List<string> input)
        {
            if (input == null) return string.Empty;

            string tempString = string.Empty;
            foreach (string str in input) tempString += str + ", ";
            // The length check protects the trim when the list is empty and tempString is still
            // "".
            if (tempString.Length > 2) tempString = tempString.Substring(0, tempString.Length - 2);
            return tempString;
        }

        // //////////////
        // //////////////
        // //////////////
        // //////////////
        // //////////////
        // //////////////

        private void WriteToFile_State_ProgramStart()
        {
            // Writes nothing unless EnableFileDataStateMachine is set.
            if (clens.EnableFileDataStateMachine)
            {
                DateTime now = DateTime.Now;
                // Milliseconds are zero-padded to three digits, so 7 ms prints as "(007 ms)".
                string fileOutput = string.Format("{0} ({1:D3} ms) - Program Start", now.ToString(), now.Millisecond);

                bool gotLock = false;
                try
                {
                    // The monitor is taken on the fileName_states object, so only code that locks
                    // the same object is kept out while the line is appended.
                    System.Threading.Monitor.Enter(fileName_states, ref gotLock);

                    // AppendText creates the file if it is missing, and the using block closes it
                    // after the write.
                    using (System.IO.StreamWriter file = System.IO.File.AppendText(fileName_states))
                    {
                        file.WriteLine(fileOutput);
                        file.Flush();
                    }
                }
                finally
                {
                    if (gotLock) System.Threading.Monitor.Exit(fileName_states);
                }
            }
        }
    }
}
