/*
 * Keeps the pod serial-port list in step with the ports actually detected. Timers drive periodic
 * battery checks, wireless pod detection and the end of step sessions, and counts steps into
 * online step sessions. It also syncs the user account with the online service. Every device
 * callback takes OmniLock and then, according to the pod or Omni state, starts an action now,
 * queues it for later or drops it. Step counting, ending a session and posting stored sessions
 * share sessionLock and the current user's StepSessions list. Account methods call UserManager or
 * RegistrationManager and turn their status strings into the engine's own result texts.
 */
using OmniCommon;
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OmniEngine;
using TelbeRex;
using TelbeRex.models;
using TelbeRex.rest;
using System.Net;
#endregion using

namespace OmniEngine
{
    internal partial class OmniAPI
    {
        /******************************************************************************************/
        private bool PodConnDisconn_Other(List<string> detectedComPorts)
        {
            // Runs when the set of detected serial ports changes outside the bootloader. The
            // return value is true only when the first listed pod port disappeared and its thread
            // was removed from error handling. It is false when no ports were detected at all, and
            // also false when pruning leaves no pod ports.
            bool modifiedErrorHandling = false;
            if (detectedComPorts.Count == 0)
            {
                // With no ports detected at all, the pod list is left as it is and only the state
                // changes.
                ChangeState_Pod(PodState.Disconnected);
            }
            else
            {
                // Only the first listed port is checked for its serial thread. The other vanished
                // ports are only dropped from the list below.
                if (!detectedComPorts.Contains(PodComPortList[0]))
                {
                    RemoveThreadFromErrorHandling(CreatePodSerialThreadName(PodComPortList[0]));
                    modifiedErrorHandling = true;
                }

                //Go through each com port and remove those that do not exist
                List<string> modCompList = new List<string>();
                // Vanished ports are first gathered into modCompList. Removing them from
                // PodComPortList while enumerating it would throw InvalidOperationException.
                foreach (string comPort in PodComPortList)
                {
                    if (!detectedComPorts.Contains(comPort))
                        modCompList.Add(comPort);
                }

                foreach (string comPort in modCompList)
                {
                    PodComPortList.Remove(comPort);
                }

                // A connect-or-disconnect entry with a null argument is queued whenever any port
                // was detected, even when nothing was pruned.
                podActionQueue.AddConnectOrDisconnect(null);

                // Once every pod port is gone, the pod state goes back to Connected. False is
                // returned even if the first port's thread was removed above.
                if (PodComPortList.Count == 0)
                {
                    ChangeState_Pod(PodState.Connected);
                    return false;
                }
            }
            return modifiedErrorHandling;
        }

        /******************************************************************************************/
        private void PodConnDisconn_Bootloader(List<string> detectedComPorts)
        {
            // The queue entry is added first. Only when the firmware port is no longer present is
            // its serial thread dropped from error handling and the pod returned to Connected.
            podActionQueue.AddConnectOrDisconnect(null);
            if (!detectedComPorts.Contains(firmwareComPort))
            {
                RemoveThreadFromErrorHandling(CreatePodSerialThreadName(firmwareComPort));
                ChangeState_Pod(PodState.Connected);
            }
        }

        /******************************************************************************************/
        internal void SetBatteryCheckPeriod(int seconds, int minutes = 0, int hours = 0)
        {
            // Folds the parts into total seconds. For example, hours 1, minutes 2 and seconds 30
            // give ((1*60)+2)*60+30 = 3750 seconds, which becomes a 3,750,000 ms timer interval.
            long totalsec = (((hours * 60) + minutes) * 60) + seconds;

            // A zero or negative total turns battery checking off by stopping and clearing any
            // existing timer.
            if (totalsec > 0)
            {
                // System.Timers.Timer repeats by default and raises Elapsed on a thread-pool
                // thread. That is why CheckBatteryLife takes OmniLock before it touches any state.
                batteryTimer = new System.Timers.Timer(totalsec * 1000);
                batteryTimer.Elapsed += new System.Timers.ElapsedEventHandler(CheckBatteryLife);
                batteryTimer.Start();
            }
            else
            {
                if (batteryTimer != null) batteryTimer.Stop();
                batteryTimer = null;
            }
        }

        /******************************************************************************************/
        private void CheckBatteryLife(Object source, System.Timers.ElapsedEventArgs e)
        {
            //Check Pods
            #region Lock
            bool haveLock = false;
            try
            {
                // Monitor.Enter with a ref flag sets haveLock only once the lock is really held.
                // The finally block therefore releases only a lock that was taken.
                System.Threading.Monitor.Enter(OmniLock, ref haveLock);
                #region Pod
                // Disconnected and bootloader pods are skipped, and so is a pod already doing
                // battery processing, so checks are not doubled. A Connected pod starts the check
                // at once, and pods busy with setup or assignment get it queued.
                switch (podState)
                {
                    case OmniEngine.PodState.Disconnected:
                    case OmniEngine.PodState.BatteryProcessing:
                    case OmniEngine.PodState.BootLoaderStart:
                    case OmniEngine.PodState.BootLoaderData:
                    case OmniEngine.PodState.BootLoaderEnd:
                        //don't do anything with the pods when disconnected
                        break;
                    case OmniEngine.PodState.Connected:
                        StartAction(PodAction.CheckBatteryAction());
                        break;
                    case OmniEngine.PodState.Initializing:
                    case OmniEngine.PodState.PodAssignment:
                    case OmniEngine.PodState.ChangeRaftUnivConfig:
                    case OmniEngine.PodState.ChangeMostRaftUnivConfig:
                        podActionQueue.AddCheckBattery();
                        break;
                    default:
                        break;
                }
                #endregion
                #region Omni
                // The Omni follows the same pattern as the pods. States where it cannot take work,
                // including Error, drop the check. Connected starts it now, and the waiting or
                // configuring states queue it.
                switch (omniState)
                {
                    case OmniEngine.OmniState.Disconnected:
                    case OmniEngine.OmniState.Initializing:
                    case OmniEngine.OmniState.BatteryProcessing:
                    case OmniEngine.OmniState.BootLoader:
                    case OmniEngine.OmniState.TivaDFU:
                    case OmniEngine.OmniState.Error:
                        break;
                    case OmniEngine.OmniState.Connected:
                        StartAction(OmniAction.CheckBatteryAction());
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddCheckBattery();
                        break;
                    default:
                        break;
                }
                #endregion
            }
            finally
            {
                if (haveLock) System.Threading.Monitor.Exit(OmniLock);
            }
            #endregion
        }

        /*****************************************/
        private void StartWirelessPodTimer()  //start the wireless pod timer if a pod is connected.
        {
            // Each elapse calls StartWirelessPodDetect, and the timer keeps repeating until
            // StopWirelessPodTimer clears it.
            wirelessPodTimer = new System.Timers.Timer(WirelessCheckFrequency); //such that the small timer runs at least once just before this main one runs again
            wirelessPodTimer.Elapsed += new System.Timers.ElapsedEventHandler(StartWirelessPodDetect);
            wirelessPodTimer.Start();
        }

        /*****************************************/
        private void StopWirelessPodTimer()  //stop the wireless pod timer
        {
            // Tears down both wireless timers and resets the small-timer request counter. It also
            // clears pending wireless messages and pipes, so the next start begins from an empty
            // state.
            if (wirelessPodTimer != null)
            {
                wirelessPodTimer.Stop();
                wirelessPodTimer = null;
            }

            wirelessRequestCounter = 0;
            if (wirelessSmallTimer != null)
            {
                wirelessSmallTimer.Stop();
                wirelessSmallTimer = null;
            }

            wirelessPodMessages.Clear();
            wirelessPipesToInit.Clear();
        }

        /*****************************************/
        private void ResetWirelessPodTimer()
        {
            // Stop followed by Start restarts the countdown from zero, which pushes the next
            // detection out by a full interval. StartWirelessPodTimer must have run first, because
            // the timer is used here without a null check.
            wirelessPodTimer.Stop();
            wirelessPodTimer.Start();
        }

        /*****************************************/
        private void StartWirelessPodDetect(Object source, System.Timers.ElapsedEventArgs e)
        {
            #region Lock
            bool haveLock = false;
            try
            {
                System.Threading.Monitor.Enter(OmniLock, ref haveLock);

                // Unlike battery checks, detection is never queued. It starts immediately in
                // Connected and in every busy state listed, and is dropped while the Omni is
                // disconnected, initializing, setting up wireless, in bootloader or DFU, or in
                // error.
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.InitializeWireless:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        break;
                    case OmniState.Connected:  //just start the Action
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                        StartAction(OmniAction.StartWirelessDetectionAction());
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                if (haveLock) System.Threading.Monitor.Exit(OmniLock);
            }
            #endregion Lock
        }

        /*****************************************/
        private void WirelessSmallTimerEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            // Counts small-timer ticks. Ticks 1 to 3 send a round of board-info requests, and tick
            // 4 stops the timer and hands the collected responses on for processing.
            wirelessRequestCounter++;
            if (wirelessRequestCounter == 4)  //THIS IS FOUR BECAUSE THE PIPES ARE GOING OUT 1-2,2-3, ON YUP....THAT MEANS WAIT 4 and then we do the processing of wireless commands.
            {
                // If StopWirelessPodTimer has already cleared the small timer, the fourth tick
                // does nothing and no processing is started.
                if (wirelessSmallTimer != null)
                {
                    wirelessSmallTimer.Stop();
                    wirelessSmallTimer = null;

                    #region Lock
                    bool haveLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(OmniLock, ref haveLock);

                        // Connected processes the responses right away and the busy states queue
                        // the processing. The remaining states drop it, which leaves the responses
                        // unprocessed.
                        switch (omniState)
                        {
                            case OmniState.Disconnected:
                            case OmniState.Initializing:
                            case OmniState.InitializeWireless:
                            case OmniState.BootLoader:
                            case OmniState.TivaDFU:
                            case OmniState.Error:
                                break;
                            case OmniState.WaitingForReply:
                            case OmniState.BatteryProcessing:
                            case OmniState.ChangeRaftUnivConfig:
                            case OmniState.ChangeMostRaftUnivConfig:
                                omniActionQueue.AddProcessWirelessResponses();
                                break;
                            case OmniState.Connected:  //just start the Action
                                StartAction(OmniAction.ProcessWirelessResponsesAction());
                                break;
                            default:
                                break;
                        }
                    }
                    finally
                    {
                        if (haveLock) System.Threading.Monitor.Exit(OmniLock);
                    }
                    #endregion Lock
                }
            }
            else
            {
                // A 50 ms pause comes before the first request and after each one, spacing the
                // board-info messages sent to the Omni serial thread. One message goes out for
                // each pipe in WirelessPipes_DetectedSystem.
                System.Threading.Thread.Sleep(50);

                foreach (int pipe in WirelessPipes_DetectedSystem)
                {
                    SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniCommon.Messages.OmniBoardInfoMessage() { Pipe = pipe });
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        /**********************************************************************************************************/

        /******************************************************************************************/
        internal void AssignPods(string BaseAddress0_in, string BaseAddress1_in, int omniSelection_in, OmniCommon.nrf_raft_tx_power_t powerLevel_in)
        {
            #region Lock
            bool haveLock = false;
            try
            {
                // Public entry point, so it takes OmniLock itself before reading podState.
                System.Threading.Monitor.Enter(OmniLock, ref haveLock);
                
                #region Pod
                // A disconnected pod or one in a bootloader stage throws
                // InvalidOperationException, with the state name in the message. A Connected pod
                // starts the assignment now. Other known states queue it, BatteryProcessing
                // included (unlike battery checks, which skip that state), and unlisted states
                // drop it.
                switch (podState)
                {
                    case OmniEngine.PodState.Disconnected:
                    case OmniEngine.PodState.BootLoaderStart:
                    case OmniEngine.PodState.BootLoaderData:
                    case OmniEngine.PodState.BootLoaderEnd:
                        throw new InvalidOperationException(String.Format("AssignPods;{0}", podState));
                    case OmniEngine.PodState.Connected:
                        // String.Copy gives the started or queued action its own string instances,
                        // separate from the caller's arguments.
                        StartAction(PodAction.PodAssignAction(String.Copy(BaseAddress0_in), String.Copy(BaseAddress1_in), omniSelection_in, powerLevel_in));
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case OmniEngine.PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        podActionQueue.AddPodAssign(String.Copy(BaseAddress0_in), String.Copy(BaseAddress1_in), omniSelection_in, powerLevel_in);
                        break;
                    default:
                        break;
                }
                #endregion
            }
            finally
            {
                if (haveLock) System.Threading.Monitor.Exit(OmniLock);
            }
            #endregion
        }

        /******************************************************************************************/
        private void AssignPods_Unlock()
        {
            // Uses the stored addresses, selection and output power of the current Omni. int.Parse
            // throws FormatException if OmniSelection is not an integer string, and a missing Omni
            // throws InvalidOperationException.
            if (currentOmni != null)
            {
                AssignPods_Unlock(
                    currentOmni.BaseAddress0,
                    currentOmni.BaseAddress1,
                    int.Parse(currentOmni.OmniSelection),
                    OmniConfig.FormsEngineeringData.RaftUnivProtocolText.GetPowerEnum(currentOmni.OutputPower)
                    );
            }
            else
            {
                throw new InvalidOperationException("AssignPods;no omni");
            }
        }

        /******************************************************************************************/
        private void AssignPods_Unlock(string BaseAddress0_in, string BaseAddress1_in, int omniSelection_in, OmniCommon.nrf_raft_tx_power_t powerLevel_in)
        {
            // Throws when there are no pods at all. podAssignmentInfo is replaced and
            // PodComPortList rebuilt before the OK check, so both change even if no pod qualifies.
            if (podInfo.Count == 0)
                throw new InvalidOperationException("AssignPods;no pods");

            //Build the pod assignment class
            podAssignmentInfo = new PodAssignmentInformation(BaseAddress0_in, BaseAddress1_in, omniSelection_in, powerLevel_in);

            //Collect the com ports of the pods without errors
            PodComPortList.Clear();
            // Only pods whose ErrorState is OK join the list, so pods with errors are skipped by
            // the assignment.
            foreach (CompletePodData Pod in podInfo)
            {
                if (Pod.ErrorState == OmniErrors.OK)
                    PodComPortList.Add(Pod.ComPort);
            }

            // With at least one usable pod, the pod state becomes PodAssignment and
            // EEPROM_write_counter is reset. The raft address request goes to the first listed
            // pod's serial thread only. With none usable, the pod state stays as it was.
            if (PodComPortList.Count > 0)
            {
                ChangeState_Pod(PodState.PodAssignment);
                EEPROM_write_counter = 0;
                SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniCommon.Messages.OmniGetRaftAddressMessage());
            }
        }

        /***********************************************************************************/
        internal string ResendVerificationEmail()
        {
            if (currentUser != null)
            {
                // An Unauthorized reply marks the stored credentials dirty, saves through cData
                // and returns INVALID_TEXT. Any other non-OK status is wrapped in a readable
                // failure message.
                UserManager muAct = new UserManager(clens.EnableTestServer, currentUser.Name, currentUser.Password, GetRestHeader());
                Tuple<string, Object> resultOne = muAct.ResendVerificationEmail(currentUser.UserID);
                if (resultOne.Item1 == HttpStatusCode.Unauthorized.ToString())
                {
                    currentUser.UsernamePasswordDirty = true;
                    cData.Save();
                    return OmniAPI.INVALID_TEXT;
                }
                else if (resultOne.Item1 != OmniAPI.OK_TEXT)
                {
                    return String.Format("Failed to resend verification email. \"{0}\"", resultOne.Item1);
                }
                return OmniAPI.OK_TEXT;
            }
            return "No current user";
        }

        /// <summary>
        /// Cancels the worker only if it is busy, and also cancels any request in flight on the
        /// account-sync UserManager. Both are null-checked, so either may be absent.
        /// </summary>
        internal void CancelSync(BackgroundWorker thread)
        {
            if (thread != null)
                if (thread.IsBusy)
                    thread.CancelAsync();
            if (AccountSync_UserManager != null)
                AccountSync_UserManager.CancelRequest();
        }

        /// <summary>
        /// Order matters. EndSession(false) stores any running session without posting it,
        /// TryPostingSessions then uploads the stored sessions, and only then is the account data
        /// downloaded. A cancel after posting returns CancelledText before anything is saved.
        /// </summary>
        internal string SyncAccount(BackgroundWorker thread)
        {
            if (currentUser != null)
            {
                UserProfile syncProfile = currentUser;
                EndSession(false);
                TryPostingSessions(thread, syncProfile);
                if (thread != null)
                    if (thread.CancellationPending) return OmniAPI.CancelledText;
                string message = SyncAccountInformation(thread, syncProfile);
                // LastSynchronized moves only on full success, but cData.Save runs for every other
                // result as well, keeping flags such as UsernamePasswordDirty.
                if(message == OmniAPI.OK_TEXT) syncProfile.LastSynchronized = DateTime.UtcNow;
                cData.Save();
                return message;
            }
            return NoUserError;
        }

        private string SyncAccountInformation(BackgroundWorker thread, UserProfile syncProfile)
        {
            if (syncProfile != null)
            {
                // Downloads are written into a deep copy. The real profile is changed only by
                // Overwrite at the end, or by the dirty-credentials flag when a reply is
                // Unauthorized.
                UserProfile tempProfile = syncProfile.DeepCopy();
                AccountSync_UserManager = new UserManager(clens.EnableTestServer, syncProfile.Name, syncProfile.Password, GetRestHeader());
                Tuple<String, User> downUser = AccountSync_UserManager.DownloadUser();
                // After each download, the order of checks is: cancellation, then Unauthorized
                // (compared by the enum name string), then a missing status. An early return of
                // any kind drops the copy, so no downloaded field reaches syncProfile.
                if (thread != null && thread.CancellationPending) return OmniAPI.CancelledText;
                if (downUser.Item1 == HttpStatusCode.Unauthorized.ToString())
                {
                    syncProfile.UsernamePasswordDirty = true;
                    AccountSync_UserManager = null;
                    return OmniAPI.INVALID_TEXT;
                }
                // For the user record itself, any non-OK status counts as a network error. The
                // later downloads tolerate a non-empty, non-OK status.
                if (downUser.Item1 != OmniAPI.OK_TEXT)
                {
                    AccountSync_UserManager = null;
                    return OmniAPI.NetworkError;
                }
                tempProfile.Email = downUser.Item2.email;
                tempProfile.Status = downUser.Item2.status.ToString();
                tempProfile.UserID = downUser.Item2.id;

                Tuple<String, UserAddress> downUserAddress = AccountSync_UserManager.DownloadUserAddress(downUser.Item2.id);
                if (thread != null && thread.CancellationPending) return OmniAPI.CancelledText;
                if (downUserAddress.Item1 == HttpStatusCode.Unauthorized.ToString())
                {
                    syncProfile.UsernamePasswordDirty = true;
                    AccountSync_UserManager = null;
                    return OmniAPI.INVALID_TEXT;
                }
                // An empty status means no usable reply, so the sync aborts. A non-empty status
                // other than OK only marks the address as missing.
                if (String.IsNullOrEmpty(downUserAddress.Item1))
                {
                    AccountSync_UserManager = null;
                    return OmniAPI.NetworkError;
                }
                bool gotAddress = downUserAddress.Item1 == OmniAPI.OK_TEXT;
                if (gotAddress)
                {
                    tempProfile.Address.Country = downUserAddress.Item2.country;
                    tempProfile.Address.State = downUserAddress.Item2.state;
                    tempProfile.Address.Zipcode = downUserAddress.Item2.zipCode;
                    tempProfile.Address.UserAddressID = downUserAddress.Item2.id;
                }

                Tuple<string, UserInfo> downUserInfo = AccountSync_UserManager.DownloadUserInfo(downUser.Item2.id);
                if (thread != null && thread.CancellationPending) return OmniAPI.CancelledText;
                if (downUserInfo.Item1 == HttpStatusCode.Unauthorized.ToString())
                {
                    syncProfile.UsernamePasswordDirty = true;
                    AccountSync_UserManager = null;
                    return OmniAPI.INVALID_TEXT;
                }
                if (String.IsNullOrEmpty(downUserInfo.Item1))
                {
                    AccountSync_UserManager = null;
                    return OmniAPI.NetworkError;
                }
                // gotUserInfo is false for any non-empty, non-OK status. The gender string is
                // parsed ignoring case, and an unknown value falls back to
                // BasicUserProfile.DefaultGender.
                bool gotUserInfo;
                if (downUserInfo.Item1 != OmniAPI.OK_TEXT)
                    gotUserInfo = false;
                else
                {
                    Genders genderOut;
                    bool parsePass = Enum.TryParse<Genders>(downUserInfo.Item2.gender, true, out genderOut);
                    tempProfile.Gender = parsePass ? genderOut : BasicUserProfile.DefaultGender;
                    tempProfile.WeightLBS = downUserInfo.Item2.weight;
                    tempProfile.HeightInches = downUserInfo.Item2.height;
                    tempProfile.StrideLengthInches = downUserInfo.Item2.strideLength;
                    tempProfile.Birthyear = downUserInfo.Item2.birthYear;
                    tempProfile.UserInfoID = downUserInfo.Item2.id;
                    gotUserInfo = true;
                }
                Tuple<string, List<UserStats>> downNumbers = AccountSync_UserManager.DownloadUserStats(downUser.Item2.id);
                if (thread != null && thread.CancellationPending) return OmniAPI.CancelledText;
                if (downNumbers.Item1 == HttpStatusCode.Unauthorized.ToString())
                {
                    syncProfile.UsernamePasswordDirty = true;
                    AccountSync_UserManager = null;
                    return OmniAPI.INVALID_TEXT;
                }
                if (String.IsNullOrEmpty(downNumbers.Item1))
                {
                    AccountSync_UserManager = null;
                    return OmniAPI.NetworkError;
                }
                // The lifetime totals come from the first stats entry. An empty list sets them to
                // zero, and a non-empty, non-OK status leaves the copied values as they were.
                if (downNumbers.Item1 == OmniAPI.OK_TEXT)
                {
                    if (downNumbers.Item2.Count > 0)
                    {
                        tempProfile.LifetimeSteps = (ulong)downNumbers.Item2[0].totalSteps;
                        tempProfile.LifetimeCalories = downNumbers.Item2[0].totalCalories;
                        tempProfile.LifetimeDistanceMiles = downNumbers.Item2[0].totalDistance;
                    }
                    else
                    {
                        tempProfile.LifetimeSteps = 0;
                        tempProfile.LifetimeCalories = 0;
                        tempProfile.LifetimeDistanceMiles = 0;
                    }
                }
                AccountSync_UserManager = null;
                // Both branches overwrite the profile, so partial data is kept either way. The
                // return value differs only when the address or user info was missing. Missing
                // stats do not make the result incomplete.
                if ((!gotUserInfo) || (!gotAddress))
                {
                    syncProfile.Overwrite(tempProfile);
                    return OmniAPI.IncompleteProfileError;
                }
                else
                {
                	syncProfile.Overwrite(tempProfile);                	
                }
            }
            // A null syncProfile reaches this line directly and also returns OK_TEXT.
            AccountSync_UserManager = null;
            return OmniAPI.OK_TEXT;
        }

        /**********************************************************************************************************/
        private void HandleStep_onlineAccount()
        {
            bool haveLock = false;
            try
            {
                // Counts steps into a pending session under sessionLock. As an example, with
                // StepsToStartSession at 5, calls 1 to 5 raise the count from 0 to 5. The next
                // call, if it comes within SecondsToStartSession of the first, starts the session
                // timers and raises the count to 6.
                System.Threading.Monitor.Enter(sessionLock, ref haveLock);

                if (StepsInSession == 0)
                {
                    // The first step only records the start time. No steps are credited to the
                    // user until the session is confirmed.
                    SessionStartTime = DateTime.Now.ToUniversalTime();
                    SessionLastStep = DateTime.Now.ToUniversalTime();
                    StepsInSession++;
                }
                else if (StepsInSession < StepsToStartSession)
                {
                    SessionLastStep = DateTime.Now.ToUniversalTime();
                    // TimeSpan(days, hours, minutes, seconds) is used here. If the pending steps
                    // span more than SecondsToStartSession, the count drops to zero and the
                    // current step is discarded.
                    if (SessionLastStep.Subtract(SessionStartTime) > new TimeSpan(0, 0, 0, SecondsToStartSession))
                    {
                        SessionStartTime = DateTime.MinValue;
                        SessionLastStep = DateTime.MinValue;
                        StepsInSession = 0;
                    }
                    else
                    {
                        StepsInSession++;
                    }
                }
                else if (StepsInSession == StepsToStartSession)
                {
                    SessionLastStep = DateTime.Now.ToUniversalTime();
                    if (SessionLastStep.Subtract(SessionStartTime) > new TimeSpan(0, 0, 0, SecondsToStartSession))
                    {
                        SessionStartTime = DateTime.MinValue;
                        SessionLastStep = DateTime.MinValue;
                        StepsInSession = 0;
                    }
                    else
                    {
                        // SessionEndingTimer repeats every SecondsToCheckSessionEnd seconds to
                        // test for idleness, and MaxSessionLengthTimer fires after
                        // MaxSessionLength seconds. A non-null SessionEndingTimer is what
                        // EndSession treats as a running session.
                        SessionEndingTimer = new System.Timers.Timer(SecondsToCheckSessionEnd * 1000);
                        SessionEndingTimer.Elapsed += new System.Timers.ElapsedEventHandler(SessionEndingTimer_Elapsed);
                        SessionEndingTimer.Start();
                        MaxSessionLengthTimer = new System.Timers.Timer(MaxSessionLength * 1000);  //at the most a session is 1 hour long...no working out for more time then this....
                        MaxSessionLengthTimer.Elapsed += new System.Timers.ElapsedEventHandler(MaxSessionLengthTimer_Elapsed);
                        MaxSessionLengthTimer.Start();

                        StepsInSession++;
                        // Crediting 5 steps here covers the pending steps that were counted but
                        // not yet credited.
                        currentUser.AddStep(5);
                    }
                }
                else
                {
                    // Once the session is running, each step is credited to the user one at a
                    // time.
                    SessionLastStep = DateTime.Now.ToUniversalTime();
                    StepsInSession++;
                    currentUser.AddStep(1);
                }
            }
            finally
            {
                if (haveLock) System.Threading.Monitor.Exit(sessionLock);
            }
        }

        /**********************************************************************************************************/
        private void EndSession(bool tryPosting = true)
        {
            bool haveLock = false;
            try
            {
                // Runs under sessionLock, and may be called from either session timer's thread or
                // from SyncAccount.
                System.Threading.Monitor.Enter(sessionLock, ref haveLock);

                // Only a confirmed session is saved. Otherwise the else branch just clears the
                // pending pre-session count and timers.
                if (SessionEndingTimer != null)
                {
                    SessionEndingTimer.Stop();
                    SessionEndingTimer = null;
                    if (MaxSessionLengthTimer != null) MaxSessionLengthTimer.Stop();
                    MaxSessionLengthTimer = null;

                    // Duration runs from the first step to the last step, truncated to whole
                    // seconds. Created is the UTC start time formatted as year, month, day, a
                    // literal T, hour, minute, second and a literal Z.
                    SavedUserSession sesh = new SavedUserSession()
                    {
                        UserID = currentUser.UserID,
                        Steps = StepsInSession,
                        DistanceMiles = currentUser.GetDistanceForStep(StepsInSession),
                        Calories = currentUser.GetCaloriesForStep(StepsInSession),
                        DurationSeconds = (int)(SessionLastStep.Subtract(SessionStartTime).TotalSeconds),
                        Created = SessionStartTime.ToString("yyyyMMddTHHmmssZ"),
                    };
                    // The header carries the Omni MAC only when an Omni is present and its MAC is
                    // known. A null header makes TryPostingSessions fall back to the current
                    // GetRestHeader.
                    sesh.Header = null;
                    if (currentOmni != null)
                        if (currentOmni.MACAddress != Unknown)
                        {
                            sesh.Header = new List<FakeDictionaryEntry>();
                            sesh.Header.Add(new FakeDictionaryEntry() { Field1 = HeaderFields.MAC, Field2 = currentOmni.MACAddress });
                        }
                    // The count is read before the add, so the flag passed to the worker is true
                    // only when this was the first stored session.
                    int count = currentUser.StepSessions.Count;
                    currentUser.StepSessions.Add(sesh);
                    cData.Save();

                    SessionStartTime = DateTime.MinValue;
                    SessionLastStep = DateTime.MinValue;
                    StepsInSession = 0;
                    if (tryPosting)
                    {
                        // Posting runs on a BackgroundWorker, so EndSession returns without
                        // waiting on network calls. The worker's own lock(sessionLock) steps wait
                        // until this method releases the lock.
                        BackgroundWorker bgWorker = new BackgroundWorker();
                        bgWorker.DoWork += new DoWorkEventHandler(EndSession_AsyncCall);
                        bgWorker.RunWorkerAsync(new Tuple<UserProfile, bool>(currentUser, (count > 0) ? false : true));
                    }
                }
                else
                {
                    if (SessionEndingTimer != null) SessionEndingTimer.Stop();
                    SessionEndingTimer = null;
                    if (MaxSessionLengthTimer != null) MaxSessionLengthTimer.Stop();
                    MaxSessionLengthTimer = null;
                    SessionStartTime = DateTime.MinValue;
                    SessionLastStep = DateTime.MinValue;
                    StepsInSession = 0;
                }
            }
            finally
            {
                if (haveLock) System.Threading.Monitor.Exit(sessionLock);
            }
        }

        private void EndSession_AsyncCall(Object sender, DoWorkEventArgs e)
        {
            // Posts every stored session for the profile. A status-change event is raised only
            // when the ended session was the first one stored and some sessions are still unposted
            // afterwards.
            Tuple<UserProfile, bool> clientData = (Tuple<UserProfile, bool>)e.Argument;
            TryPostingSessions(null, clientData.Item1);
            if (clientData.Item2 && (clientData.Item1.StepSessions.Count > 0))
                UserStatusChangedEventWrapper();
        }

        /*****************************************/
        private void MaxSessionLengthTimer_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Reaching the maximum length ends and posts the session, however recently a step
            // arrived.
            EndSession(true);
        }

        /*****************************************/
        private void SessionEndingTimer_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Each tick ends the session once more than SecondsToEndSession seconds have passed
            // since the last step. Otherwise the session runs on to the next tick.
            DateTime checkTime = DateTime.Now;
            checkTime = checkTime.ToUniversalTime();
            if (checkTime.Subtract(SessionLastStep) > new TimeSpan(0, 0, 0, SecondsToEndSession))
                EndSession(true);
        }

        /*****************************************/
        private void TryPostingSessions(BackgroundWorker thread = null, UserProfile syncProfile = null)
        {
            // Walks StepSessions by index. A successful post removes the entry and keeps the
            // index, and a failed post advances it. For example, with A, B and C where B fails, A
            // is removed, B is skipped at index 0, and C is removed from index 1, leaving only B.
            UserProfile loggedInUser = (syncProfile == null) ? currentUser : syncProfile;

            int curSeshIndex = 0;
            bool continueLoop = (loggedInUser.StepSessions.Count > curSeshIndex);
            bool everSaved = false;
            while (continueLoop)
            {
                // Cancellation stops after the current session. Any sessions already posted are
                // still saved below.
                if (thread != null)
                    if (thread.CancellationPending)
                    {
                        break;
                    }

                SavedUserSession curSession;
                // Only the list access is locked, so HandleStep and EndSession are not held up
                // while the network call runs.
                lock (sessionLock) curSession = loggedInUser.StepSessions[curSeshIndex];
                // A session saved without a user ID takes the profile's ID before it is posted.
                if (curSession.UserID == string.Empty) curSession.UserID = loggedInUser.UserID;
                UserManager userMu = new UserManager(clens.EnableTestServer, loggedInUser.Name, loggedInUser.Password, curSession.Header == null ? GetRestHeader() : curSession.GetHeader());
                Tuple<String, UserSession> downPost = userMu.PostStepSession(curSession.GetOnlineSession());

                // Bad credentials stop the loop at once. The dirty flag is saved, and the
                // remaining sessions stay stored for a later attempt.
                if (downPost.Item1 == HttpStatusCode.Unauthorized.ToString())
                {
                    loggedInUser.UsernamePasswordDirty = true;
                    cData.Save();
                    return;
                }
                if (downPost.Item1 == OmniAPI.OK_TEXT)
                {
                    lock (sessionLock)
                    {
                        loggedInUser.StepSessions.Remove(curSession);
                        continueLoop = (loggedInUser.StepSessions.Count > curSeshIndex);
                    }
                    everSaved = true;
                }
                else
                {
                    curSeshIndex++;
                    continueLoop = (loggedInUser.StepSessions.Count > curSeshIndex);
                }
            }
            if (everSaved) cData.Save();  //only save once
        }

        /*****************************************/
        internal Tuple<string, BasicUserProfile> CreateOnlineAccount(BasicUserProfile profileData_raw)
        {
            //waste of memory, but safer for threaded calls....unsynronized forcing a copy into it
            BasicUserProfile profileData = profileData_raw.DeepCopy();

            // Three calls run in a row: register the user, save the address, save the user info.
            // Registration failure returns a null profile, but once registration succeeds a local
            // profile is always stored through SetUserData.
            Dictionary<HeaderFields, string> header = GetRestHeader();
            User basicProfile = new User()
            {
                email = profileData.Email,
                password = profileData.Password,
                username = profileData.Name,
                status = Int32.Parse(profileData.Status),
                id = null, salt = null
            };
            RegistrationManager regManager = new RegistrationManager(clens.EnableTestServer, header);

            Tuple<string, User> regResult = regManager.RegisterUser(basicProfile);
            // Any status other than that one or OK maps to NetworkError.
            if (regResult.Item1 == OmniAPI.INTERNALSERVERERROR_TEXT)  //Username not unique
                return new Tuple<string, BasicUserProfile>(UserAlreadyExistsError, null);
            else if (regResult.Item1 != OmniAPI.OK_TEXT)
                return new Tuple<string, BasicUserProfile>(NetworkError, null);

            BasicUserProfile rProfile = CreateDefaultUser(regResult.Item2.username);
            rProfile.Metric = profileData.Metric;
            rProfile.Online = true;
            rProfile.Password = profileData.Password;
            rProfile.Email = regResult.Item2.email;
            rProfile.Status = regResult.Item2.status.ToString();
            rProfile.UserID = regResult.Item2.id;

            // if successfully done, make rest calls to create user address an user info
            var userAddress = new UserAddress()
            {
                address1 = string.Empty,
                address2 = string.Empty,
                country = profileData.Address.Country,
                state = profileData.Address.State,
                zipCode = profileData.Address.Zipcode,
                userId = rProfile.UserID
            };
            UserManager userManager = new UserManager(clens.EnableTestServer, rProfile.Name, rProfile.Password, header);
            Tuple<string, UserAddress> aResult = userManager.SaveUserAddress(userAddress);
            // If saving the address fails, the registered account is still kept locally with the
            // entered weight, and PartialNetworkError is returned along with the profile.
            if (aResult.Item1 != OmniAPI.OK_TEXT)
            {
                rProfile.WeightLBS = profileData.WeightLBS;
                SetUserData(rProfile);
                return new Tuple<string, BasicUserProfile>(PartialNetworkError, rProfile);
            }
            // Local address fields are taken from the server's reply, not from what was sent.
            rProfile.Address.UserAddressID = aResult.Item2.id;
            rProfile.Address.Country       = aResult.Item2.country;
            rProfile.Address.State         = aResult.Item2.state;
            rProfile.Address.Zipcode       = aResult.Item2.zipCode;
            rProfile.Address.UserAddressID = aResult.Item2.id;

            var userInfo = new UserInfo()
            {
                gender = profileData.Gender.ToString(),
                weight = profileData.WeightLBS,
                height = profileData.HeightInches,
                strideLength = profileData.StrideLengthInches,
                birthYear = profileData.Birthyear,
                userId = rProfile.UserID
            };

            Tuple<string, UserInfo> iResult = userManager.SaveUserInfo(userInfo);
            // A failed user-info save is handled the same way as a failed address save.
            if (iResult.Item1 != OmniAPI.OK_TEXT)
            {
                rProfile.WeightLBS = profileData.WeightLBS;
                SetUserData(rProfile);
                return new Tuple<string, BasicUserProfile>(PartialNetworkError, rProfile);
            }
            // Enum.Parse is case-sensitive and throws ArgumentException for a name outside
            // Genders. The download paths use TryParse with a default instead.
            rProfile.Gender = (Genders)Enum.Parse(typeof(Genders), iResult.Item2.gender);
            rProfile.WeightLBS = iResult.Item2.weight;
            rProfile.HeightInches = iResult.Item2.height;
            rProfile.StrideLengthInches = iResult.Item2.strideLength;
            rProfile.Birthyear = iResult.Item2.birthYear;
            rProfile.UserInfoID = iResult.Item2.id;

            SetUserData(rProfile);

            return new Tuple<string,BasicUserProfile>(OmniAPI.OK_TEXT, rProfile);
        }

        /*****************************************/
        /// <summary>
        /// This only works if it's a new profile (helps minimize threading syncing issues)....modifies a new profile based off on the online profile.
        /// Registers the engine data for the default user - if it's new or doesn't have much data.
        /// </summary>
        internal Tuple<string, BasicUserProfile> DownloadOnlineAccount(string userName_raw, string password_raw)
        {
            string userName = String.Copy(userName_raw);
            string password = String.Copy(password_raw);
            UserManager userManager = new UserManager(clens.EnableTestServer, userName, password, GetRestHeader());

            // Only the user download can abort with a null profile. The later downloads each set a
            // result code and the method carries on.
            var userResult = userManager.DownloadUser();
            // The credential check compares against the Unauthorized status name, as the other
            // methods do.
            if (userResult.Item1 == HttpStatusCode.Unauthorized.ToString()) return new Tuple<string, BasicUserProfile>(OmniAPI.INVALID_TEXT, null);
            else if (userResult.Item1 != OmniAPI.OK_TEXT) return new Tuple<string, BasicUserProfile>(OmniAPI.NetworkError, null);

            BasicUserProfile profile = CreateDefaultUser(userResult.Item2.username);
            profile.Online = true;
            profile.Password = password;
            profile.Email = userResult.Item2.email;
            profile.Status = userResult.Item2.status.ToString();
            profile.UserID = userResult.Item2.id;

            var addressResult = userManager.DownloadUserAddress(userResult.Item2.id);
            DownloadProfilePossibleResults addressCode = DownloadProfilePossibleResults.OK;
            // For the address and the user info, NOTFOUND_TEXT means the part is missing rather
            // than failed. Any other non-OK status counts as a network issue.
            if (addressResult.Item1 == OmniAPI.NOTFOUND_TEXT) addressCode = DownloadProfilePossibleResults.NotFound;
            else if (addressResult.Item1 != OmniAPI.OK_TEXT) addressCode = DownloadProfilePossibleResults.NetworkIssue;
            else
            {
                profile.Address.UserAddressID = addressResult.Item2.id;
                profile.Address.Country = addressResult.Item2.country;
                profile.Address.State = addressResult.Item2.state;
                profile.Address.Zipcode = addressResult.Item2.zipCode;
                profile.Address.UserAddressID = addressResult.Item2.id;
                addressCode = DownloadProfilePossibleResults.OK;
            }

            var userInfoResult = userManager.DownloadUserInfo(userResult.Item2.id);
            DownloadProfilePossibleResults InfoCode = DownloadProfilePossibleResults.OK;
            if (userInfoResult.Item1 == OmniAPI.NOTFOUND_TEXT) InfoCode = DownloadProfilePossibleResults.NotFound;
            else if (userInfoResult.Item1 != OmniAPI.OK_TEXT) InfoCode = DownloadProfilePossibleResults.NetworkIssue;
            else
            {
                Genders genderOut;
                bool parsePass = Enum.TryParse<Genders>(userInfoResult.Item2.gender, true, out genderOut);
                profile.Gender = parsePass ? genderOut : BasicUserProfile.DefaultGender;
                profile.WeightLBS = userInfoResult.Item2.weight;
                profile.HeightInches = userInfoResult.Item2.height;
                profile.StrideLengthInches = userInfoResult.Item2.strideLength;
                profile.Birthyear = userInfoResult.Item2.birthYear;
                profile.UserInfoID = userInfoResult.Item2.id;
                InfoCode = DownloadProfilePossibleResults.OK;
            }

            var userNumbers = userManager.DownloadUserStats(userResult.Item2.id);
            DownloadProfilePossibleResults StatsCode = DownloadProfilePossibleResults.OK;
            // For stats, every non-OK status counts as a network issue, so stats can never make
            // the result NotFound.
            if (userNumbers.Item1 != OmniAPI.OK_TEXT) StatsCode = DownloadProfilePossibleResults.NetworkIssue;
            else
            {
                if (userNumbers.Item2.Count > 0)
                {
                    profile.LifetimeSteps = (ulong)userNumbers.Item2[0].totalSteps;
                    profile.LifetimeCalories = userNumbers.Item2[0].totalCalories;
                    profile.LifetimeDistanceMiles = userNumbers.Item2[0].totalDistance;
                }
                else
                {
                    profile.LifetimeSteps = 0;
                    profile.LifetimeCalories = 0;
                    profile.LifetimeDistanceMiles = 0;
                }
                StatsCode = DownloadProfilePossibleResults.OK;
            }

            // The profile is registered through SetUserData whatever the part results were.
            SetUserData(profile);

            // Network issues outrank missing parts. For example, a missing address together with
            // failed stats returns PartialNetworkError, not IncompleteProfileError.
            if ((addressCode == DownloadProfilePossibleResults.NetworkIssue) ||
                (InfoCode == DownloadProfilePossibleResults.NetworkIssue) ||
                (StatsCode == DownloadProfilePossibleResults.NetworkIssue))
                return new Tuple<string, BasicUserProfile>(OmniAPI.PartialNetworkError, profile);
            else if ((addressCode == DownloadProfilePossibleResults.NotFound) ||
                     (InfoCode == DownloadProfilePossibleResults.NotFound) ||
                     (StatsCode == DownloadProfilePossibleResults.NotFound))
                return new Tuple<string, BasicUserProfile>(OmniAPI.IncompleteProfileError, profile);
            else 
                return new Tuple<string, BasicUserProfile>(OmniAPI.OK_TEXT, profile);
        }

        /**********************************************************************************************************/
        internal TestUsernamePasswordResult TestOnlineAccount(string userName_raw, string password_raw)
        {
            string userName = String.Copy(userName_raw);
            string password = String.Copy(password_raw);
            UserManager userManager = new UserManager(clens.EnableTestServer, userName, password, GetRestHeader());

            // A missing status gives NetworkIssue. Any other non-OK status, Unauthorized included,
            // gives Failure. Even valid credentials fail unless the downloaded ID matches
            // currentUser's UserID, which must be non-null here.
            var userResult = userManager.DownloadUser();
            if (String.IsNullOrEmpty(userResult.Item1)) return TestUsernamePasswordResult.NetworkIssue;
            else if (userResult.Item1 != OmniAPI.OK_TEXT) return TestUsernamePasswordResult.Failure;
            else return (userResult.Item2.id == currentUser.UserID) ? TestUsernamePasswordResult.Success : TestUsernamePasswordResult.Failure;            
        }
    }
}
