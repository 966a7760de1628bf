/*
 * Manages an Omni user's online account and the engine's device state. Account, address and
 * body-profile edits are sent to a REST backend through UserManager, and the accepted values are
 * mirrored into currentUser. Other helpers register hardware, fetch server files and handle
 * password resets. GetRestHeader adds the connected device's MAC and serial number to REST calls
 * when they are known. ChangeState_Omni and ChangeState_Pod are the transition points for the
 * shared omniState and podState fields: they clear queues and raise info events on disconnect, and
 * start the next queued action on connect. The Process methods handle messages from the serial and
 * USB threads, turning motion and raw data into logs and events, counting steps, and driving COM
 * port detection with a retry timer until the Omni reaches Initializing or Error.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Timers;

using OmniCommon.Messages;

using OmniEngine.Threads;

using TelbeRex;
using TelbeRex.models;
using TelbeRex.rest;

namespace OmniEngine
{
    internal partial class OmniAPI
    {
        /// <summary>
        /// Outcome of one section of a profile edit. ModifyOnlineAccount keeps one value each for
        /// account, address and settings, and reports a network error if any of them ends as
        /// NetworkIssue.
        /// </summary>
        enum ModifyProfilePossibleResults { DidntChange, NetworkIssue, SuccessfullyChanged };

        #region New User / Registration / User Settings
        /// <summary>
        /// Applies an edited profile in three independent sections. Each section is sent only when
        /// its fields differ from currentUser, or, for address and settings, when no server record
        /// ID exists yet, in which case a create call replaces the update. A 401 from any section
        /// marks the credentials dirty, saves, and returns INVALID_TEXT at once, skipping later
        /// sections. Other non-OK replies only flag that section, and later sections still run.
        /// </summary>
        internal Tuple<string,BasicUserProfile> ModifyOnlineAccount(string userName_raw, string password_raw, BasicUserProfile profileData_raw)
        {
            // userName and password stay as the login credentials used to build uMan, and are
            // compared with the submitted values later.
            string userName = string.Copy(userName_raw);
            string password = string.Copy(password_raw);
            BasicUserProfile profileData = profileData_raw.DeepCopy();
            // May be null when no Omni is connected or its identity is unknown; see GetRestHeader.
            Dictionary<HeaderFields, string> headerFields = GetRestHeader();
            UserManager uMan = new UserManager(clens.EnableTestServer, userName, password, headerFields);

            // The unit preference is local only. It is written before any network call and is kept
            // even when the method later returns INVALID_TEXT or NetworkError.
            currentUser.Metric = profileData.Metric;

            ModifyProfilePossibleResults userAccountResults = ModifyProfilePossibleResults.DidntChange;
            // Only a change to email, password or name triggers the account call. Status is always
            // sent, parsed from the profile string, so a non-numeric Status makes int.Parse throw
            // here.
            if (currentUser.Email != profileData.Email || currentUser.Password != profileData.Password || currentUser.Name != profileData.Name)
            {
                User updateUser = new User()
                {
                    email = profileData.Email,
                    password = profileData.Password,
                    username = profileData.Name,
                    status = int.Parse(profileData.Status),
                    id = currentUser.UserID,
                    salt = null
                };
                Tuple<string,User> response = uMan.UpdateUser(updateUser);
                // The REST layer reports a status as text, so Unauthorized is matched against the
                // enum name's string form.
                if (response.Item1 == HttpStatusCode.Unauthorized.ToString())
                {
                    // Marks the stored credentials as rejected and persists that before returning,
                    // abandoning the address and settings sections.
                    currentUser.UsernamePasswordDirty = true;
                    cData.Save();
                    return new Tuple<string,BasicUserProfile>(INVALID_TEXT, currentUser);
                }
                else if (response.Item1 != OK_TEXT)
                    userAccountResults = ModifyProfilePossibleResults.NetworkIssue;
                else
                {
                    // The username returned by the server decides the local name, and RenameUser
                    // applies it when it differs.
                    if (currentUser.Name != response.Item2.username)
                        RenameUser(response.Item2.username);

                    // Later address and settings calls must authenticate with the new credentials,
                    // so uMan is rebuilt when the name or password changed. Example: logged in as
                    // "a" and renamed to "b": the following calls use the response username and
                    // the new password.
                    if (password != profileData.Password || userName != profileData.Name)
                        uMan = new UserManager(clens.EnableTestServer, response.Item2.username, profileData.Password, headerFields);

                    currentUser.Email = response.Item2.email;
                    // The password is taken from the submitted profile; the response's password
                    // field is not read.
                    currentUser.Password = profileData.Password;
                    currentUser.Status = response.Item2.status.ToString();
                    userAccountResults = ModifyProfilePossibleResults.SuccessfullyChanged;
                }
            }

            // Street fields are neither compared nor sent; only country, state and zip code take
            // part.
            bool updateAddress = 
                (currentUser.Address.Country != profileData.Address.Country || 
                 currentUser.Address.State != profileData.Address.State ||
                 currentUser.Address.Zipcode != profileData.Address.Zipcode);
            // An empty UserAddressID means the server has no address record yet. A create is then
            // sent even if no address field changed, and it takes priority over updateAddress.
            bool createAddress = (currentUser.Address.UserAddressID == string.Empty) ? true : false;
            ModifyProfilePossibleResults userAddressResults = ModifyProfilePossibleResults.DidntChange;
            if (createAddress)
            {
                UserAddress addr = new UserAddress()
                {
                    address1    = string.Empty,
                    address2    = string.Empty,
                    country     = profileData.Address.Country,
                    state       = profileData.Address.State,
                    zipCode     = profileData.Address.Zipcode,
                    userId      = currentUser.UserID
                };
                // On success the server-assigned id is stored, so later edits for this user go
                // through UpdateUserAddress.
                Tuple<string,UserAddress> response = uMan.SaveUserAddress(addr);
                if (response.Item1 == HttpStatusCode.Unauthorized.ToString())
                {
                    currentUser.UsernamePasswordDirty = true;
                    cData.Save();
                    return new Tuple<string, BasicUserProfile>(INVALID_TEXT, currentUser);
                }
                else if (response.Item1 != OK_TEXT)
                    userAddressResults = ModifyProfilePossibleResults.NetworkIssue;
                else
                {
                    // Update local profile settings (on success)
                    currentUser.Address.Country = response.Item2.country;
                    currentUser.Address.State = response.Item2.state;
                    currentUser.Address.Zipcode = response.Item2.zipCode;
                    currentUser.Address.UserAddressID = response.Item2.id;
                    userAddressResults = ModifyProfilePossibleResults.SuccessfullyChanged;
                }
            }
            else if (updateAddress)
            {
                UserAddress addr = new UserAddress()
                {
                    address1    = string.Empty,
                    address2    = string.Empty,
                    country     = profileData.Address.Country,
                    state       = profileData.Address.State,
                    zipCode     = profileData.Address.Zipcode,
                    userId      = currentUser.UserID,
                    id          = currentUser.Address.UserAddressID
                };
                // The update carries the existing record id. A NetworkIssue here leaves the local
                // address fields as they were.
                Tuple<string,UserAddress> response = uMan.UpdateUserAddress(addr);
                if (response.Item1 == HttpStatusCode.Unauthorized.ToString())
                {
                    currentUser.UsernamePasswordDirty = true;
                    cData.Save();
                    return new Tuple<string, BasicUserProfile>(INVALID_TEXT, currentUser);
                }
                else if (response.Item1 != OK_TEXT)
                    userAddressResults = ModifyProfilePossibleResults.NetworkIssue;
                else
                {
                    // Update local profile settings (on success)
                    currentUser.Address.Country = response.Item2.country;
                    currentUser.Address.State = response.Item2.state;
                    currentUser.Address.Zipcode = response.Item2.zipCode;
                    currentUser.Address.UserAddressID = response.Item2.id;
                    userAddressResults = ModifyProfilePossibleResults.SuccessfullyChanged;
                }
            }

            // Metric is not compared here because it was already applied locally above.
            bool updateProfile = 
                (currentUser.Gender != profileData.Gender || 
                 currentUser.WeightLBS != profileData.WeightLBS ||
                 currentUser.HeightInches != profileData.HeightInches ||
                 currentUser.StrideLengthInches != profileData.StrideLengthInches ||
                 currentUser.Birthyear != profileData.Birthyear);
            // Same create-versus-update rule as the address: an empty UserInfoID forces
            // SaveUserInfo.
            bool createProfile = (currentUser.UserInfoID == string.Empty) ? true : false;
            ModifyProfilePossibleResults userSettingsResults = ModifyProfilePossibleResults.DidntChange;
            if (createProfile)
            {
                UserInfo userInfo = new UserInfo()
                {
                    gender = profileData.Gender.ToString(),
                    weight = profileData.WeightLBS,
                    height = profileData.HeightInches,
                    strideLength = profileData.StrideLengthInches,
                    birthYear = profileData.Birthyear,
                    userId = currentUser.UserID
                };
                // On success the server's gender string is parsed case-insensitively back into
                // Genders, so a value with no matching enum member makes Enum.Parse throw.
                Tuple<string,UserInfo> response = uMan.SaveUserInfo(userInfo);
                if (response.Item1 == HttpStatusCode.Unauthorized.ToString())
                {
                    currentUser.UsernamePasswordDirty = true;
                    cData.Save();
                    return new Tuple<string, BasicUserProfile>(INVALID_TEXT, currentUser);
                }
                else if (response.Item1 != OK_TEXT)
                    userSettingsResults = ModifyProfilePossibleResults.NetworkIssue;
                else
                {
                    // Update local profile settings (on success)
                    currentUser.Gender = (Genders)Enum.Parse(typeof(Genders), response.Item2.gender, true);
                    currentUser.WeightLBS = response.Item2.weight;
                    currentUser.HeightInches = response.Item2.height;
                    currentUser.StrideLengthInches = response.Item2.strideLength;
                    currentUser.Birthyear = response.Item2.birthYear;
                    currentUser.UserInfoID = response.Item2.id;
                    userSettingsResults = ModifyProfilePossibleResults.SuccessfullyChanged;
                }
            }
            else if (updateProfile)
            {
                UserInfo userInfo = new UserInfo()
                {
                    gender = profileData.Gender.ToString(),
                    weight = profileData.WeightLBS,
                    height = profileData.HeightInches,
                    strideLength = profileData.StrideLengthInches,
                    birthYear = profileData.Birthyear,
                    userId = currentUser.UserID,
                    id = currentUser.UserInfoID
                };
                // The update path copies the server reply into currentUser the same way as the
                // create path, including the gender parse.
                Tuple<string, UserInfo> response = uMan.UpdateUserInfo(userInfo);
                if (response.Item1 == HttpStatusCode.Unauthorized.ToString())
                {
                    currentUser.UsernamePasswordDirty = true;
                    cData.Save();
                    return new Tuple<string, BasicUserProfile>(INVALID_TEXT, currentUser);
                }
                else if (response.Item1 != OK_TEXT)
                    userSettingsResults = ModifyProfilePossibleResults.NetworkIssue;
                else
                {
                    // Update local profile settings (on success)
                    currentUser.Gender = (Genders)Enum.Parse(typeof(Genders), response.Item2.gender, true);
                    currentUser.WeightLBS = response.Item2.weight;
                    currentUser.HeightInches = response.Item2.height;
                    currentUser.StrideLengthInches = response.Item2.strideLength;
                    currentUser.Birthyear = response.Item2.birthYear;
                    currentUser.UserInfoID = response.Item2.id;
                    userSettingsResults = ModifyProfilePossibleResults.SuccessfullyChanged;
                }
            }

            // A network failure in any section yields NetworkError even if other sections
            // succeeded; currentUser still holds the sections that were accepted.
            if (userAccountResults == ModifyProfilePossibleResults.NetworkIssue || userAddressResults == ModifyProfilePossibleResults.NetworkIssue || userSettingsResults == ModifyProfilePossibleResults.NetworkIssue)
                return new Tuple<string, BasicUserProfile>(NetworkError, currentUser);
            return new Tuple<string, BasicUserProfile>(OK_TEXT, currentUser);
        }

        /// <summary>
        /// Registers an Omni and its two pods under the current online account. No user, or a local
        /// profile, is rejected with a descriptive string before any network call. Any non-OK reply
        /// becomes one generic failure message.
        /// </summary>
        internal string RegisterOmni(string omniMAC, string omniSN, string pod1MAC, string pod1SN, string pod2MAC, string pod2SN)
        {
            if (currentUser == null) return "No current user";
            if (currentUser.Online == false) return "Current user is a local profile";
            Omni registerOmni = new Omni()
            {
                mac     = omniMAC,
                serial  = omniSN,
                pods    = new List<Pod>()
                {
                    new Pod()
                    { mac = pod1MAC, serial = pod1SN },
                    new Pod()
                    { mac = pod2MAC, serial = pod2SN }
                }
            };
            // Authenticates with the stored name and password and, unlike the account calls, sends
            // no device header.
            BaseManager bMan = new BaseManager(clens.EnableTestServer, currentUser.Name, currentUser.Password);
            Tuple<string,Omni> response = bMan.Save<Omni>("/register/omni", registerOmni);
            if (response.Item1 != OK_TEXT)
                return "Failed to register omni";
            return OK_TEXT;
        }

        /// <summary>
        /// Asks the file server for the file name matching a prefix and server version, with no
        /// credentials or header, and returns the status paired with the name.
        /// </summary>
        internal Tuple<string,string> GetFileName(string FilePrefix, FileServerVersion vers)
        {
            FileManager man = new FileManager(clens.EnableTestServer, null);
            return man.GetFileName(FilePrefix, vers);
        }

        /// <summary>
        /// Downloads a file's bytes by name and returns them paired with the status string from
        /// FileManager.
        /// </summary>
        internal Tuple<string,byte[]> DownloadFile(string FileName, FileServerVersion vers)
        {
            FileManager man = new FileManager(clens.EnableTestServer, null);
            return man.GetFile(FileName, vers);
        }

        /// <summary>
        /// Requests a reset key for the user. A result of OK_TEXT or INTERNALSERVERERROR_TEXT
        /// returns true; any other result returns false.
        /// </summary>
        internal bool SendResetPasswordKey(string userName_raw)
        {
            string userName = string.Copy(userName_raw);
            string result = UserManager.SendResetPasswordKey(clens.EnableTestServer, userName, GetRestHeader());
            return (result == OK_TEXT || result == INTERNALSERVERERROR_TEXT);
        }

        /// <summary>
        /// Maps the reset result. Null or empty means no usable reply and becomes NetworkIssue,
        /// OK_TEXT becomes Success, and any other text becomes Failure.
        /// </summary>
        internal TestUsernamePasswordResult ResetPassword(string userName_raw, string password_raw, string resetKey_raw)
        {
            string userName = string.Copy(userName_raw);
            string password = string.Copy(password_raw);
            string resetKey = string.Copy(resetKey_raw);
            string result = UserManager.ResetPassword(clens.EnableTestServer, userName, password, resetKey, GetRestHeader());
            if (string.IsNullOrEmpty(result))
                return TestUsernamePasswordResult.NetworkIssue;
            else if (result == OK_TEXT)
                return TestUsernamePasswordResult.Success;
            else return TestUsernamePasswordResult.Failure;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds device-identity headers from the connected Omni. Returns null when there is no
        /// Omni, it is not on USB, or both MAC and serial are Unknown; otherwise only the known
        /// fields are added. Example: known MAC and Unknown serial give a one-entry dictionary
        /// holding only MAC.
        /// </summary>
        private Dictionary<HeaderFields, string> GetRestHeader()
        {
            if (currentOmni == null) return null;
            if (currentOmni.USBConnected == false) return null;
            Dictionary<HeaderFields, string> headerFields = new Dictionary<HeaderFields, string>();
            if (currentOmni.MACAddress != Unknown) headerFields.Add(HeaderFields.MAC, currentOmni.MACAddress);
            if (currentOmni.SerialNumber != Unknown) headerFields.Add(HeaderFields.SerialNumber, currentOmni.SerialNumber);
            if (headerFields.Count == 0) return null; else return headerFields;
        }

        /// <summary>
        /// Central transition for omniState. Side effects run first, keyed on the new state and
        /// sometimes the old one, and the transition is logged and stored last, so the inner
        /// switches still see the previous state. When Connected starts a queued action and
        /// StartAction returns true, the method returns without logging or assigning omniState.
        /// </summary>
        private void ChangeState_Omni(OmniState newState)
        {
            bool returnEarly = false;
            switch (newState)
            {
                // A disconnect resets the init flags, ends the session, stops the software motion
                // library, replaces currentOmni with disconnected data, and drops pending actions.
                case OmniState.Disconnected:
                    ReInitOmni = true;
                    OmniInitRetry = 0;

                    EndSession(true);
                    if (softwareMotionLibrary != null) softwareMotionLibrary.Stop();

                    // The disconnect is logged only when the Omni was in one of the listed working
                    // states. From any other state, such as Initializing, nothing is written.
                    switch (omniState)
                    {
                        case OmniState.Connected:
                        case OmniState.WaitingForReply:
                        case OmniState.BatteryProcessing:
                        case OmniState.ChangeRaftUnivConfig:
                        case OmniState.ChangeMostRaftUnivConfig:
                        case OmniState.InitializeWireless:
                            // Reads the serial number from currentOmni before it is replaced
                            // below.
                            WriteToFile_IOI_Message("Omni Disconnected; SN: " + currentOmni.SerialNumber);
                            break;
                    }
                    currentOmni = CompleteOmniData.GetDisconnectedData(OmniErrors.OK);
                    OmniInfoEventWrapper(currentOmni);
                    StopWirelessPodTimer();
                    // The pod event is raised only when there was wireless pod info to clear.
                    if (wirelessPodInfo.Count > 0)
                    {
                        wirelessPodInfo.Clear();
                        PodInfoEventWrapper();
                    }

                    omniActionQueue.Clear();
                    break;
                case OmniState.Connected:
                    #region Start next queued action immediately
                    ReInitOmni = true;
                    OmniInitRetry = 0;

                    // Connection details are logged and announced only when leaving Initializing.
                    // Returning to Connected from a busy state skips this.
                    switch (omniState)
                    {
                        case OmniState.Initializing:
                            WriteToFile_IOI_Message("Omni Connected; " + currentOmni.GetSettingsString());
                            OmniInfoEventWrapper(currentOmni);
                            break;
                    }

                    // Entering Connected starts the next queued action right away.
                    OmniAction nextAction = omniActionQueue.GetNextAction();
                    if (nextAction != null)
                    {
                        returnEarly = StartAction(nextAction);
                    }
                    #endregion
                    break;
                // These states need no side effects; they are only logged and stored below.
                case OmniState.Initializing:
                case OmniState.WaitingForReply:
                case OmniState.BatteryProcessing:
                case OmniState.ChangeRaftUnivConfig:
                case OmniState.ChangeMostRaftUnivConfig:
                case OmniState.InitializeWireless:
                case OmniState.BootLoader:
                    break;
                case OmniState.Error:
                    // Error relies on OmniInitError, which ProcessMessage_OmniDisconnected sets
                    // before requesting this state.
                    if (currentOmni == null) currentOmni = CompleteOmniData.GetDisconnectedData(OmniInitError);
                    else currentOmni.ErrorState = OmniInitError;
                    OmniInfoEventWrapper(currentOmni);
                    break;
            }

            if (returnEarly) return;

            // Passes true here, while ChangeState_Pod passes false for the same logging call.
            WriteToFile_State_Message(string.Format("{0} to {1}", omniState.ToString(), newState.ToString()), true);
            omniState = newState;
        }

        /// <summary>
        /// Transition for podState. Disconnect work runs only on a real change into Disconnected,
        /// and connect work only on a change into Connected. A repeated Connected only re-raises
        /// the pod info event. As in the Omni version, the method returns before logging and
        /// assigning when StartAction returns true.
        /// </summary>
        private void ChangeState_Pod(PodState newState)
        {
            bool returnEarly = false;
            if (newState == PodState.Disconnected && podState != PodState.Disconnected)
            {
                #region Send command to serial thread
                // Only the first pending port has its serial thread removed, and any exception
                // from that removal is swallowed. The whole list is then cleared.
                if (ComPortsToCheck.Count > 0)
                {
                    try   { RemovePodSerialThread(ComPortsToCheck[0]); }
                    catch { }
                }
                ComPortsToCheck.Clear();
                if (podInfo.Count > 0)
                {
                    // Every known pod that has a port has its serial thread removed before podInfo
                    // is emptied.
                    foreach (CompletePodData pd in podInfo)
                        if (pd.ComPort != string.Empty)
                            RemovePodSerialThread(pd.ComPort);
                    podInfo.Clear();
                }

                podActionQueue.Clear();
                PodInfoEventWrapper();

                // ReInitPod allows one USB re-check per connect/disconnect cycle: it is set on
                // Connected and cleared here after the request is sent.
                if (ReInitPod)
                {
                    SendRequestWithoutFollowUp(OMNI_POD_USB_THREAD, new OmniCheckUSBMessage());
                    ReInitPod = false;
                }
                #endregion
            }
            else if (newState == PodState.Connected && podState != PodState.Connected)
            {
                #region Send command to serial thread
                ReInitPod = true;

                // As for the Omni, entering Connected starts the next queued pod action.
                PodAction nextAction = podActionQueue.GetNextAction();
                if (nextAction != null)
                {
                    returnEarly = StartAction(nextAction);
                }
                #endregion
            }
            else if (newState == PodState.Connected && podState == PodState.Connected)
            {
                #region What to do if Pods Changed
                PodInfoEventWrapper();
                #endregion
            }

            if (returnEarly) return;

            WriteToFile_State_Message(string.Format("{0} to {1}", podState.ToString(), newState.ToString()), false);
            podState = newState;
        }
        #endregion

        #region Private Process Methods
        /// <summary>
        /// Decodes a motion message, logs it and raises the motion event, then counts a step and
        /// updates the IOI debug values. Any exception is caught and written to the motion log.
        /// LastMotionData is updated only when every earlier step succeeds.
        /// </summary>
        void ProcessMotionData(OmniBaseMessage msg)
        {
            try
            {
                OmniMotionDataMessage midm = new OmniMotionDataMessage(msg);
                OmniMotionData data = midm.GetMotionData();
                WriteToFile_Motion_Message(data.ToString());
                MotionDataEventWrapper(midm.GetMotionData());

                // Count the step for the current user
                if (currentUser != null && data.EnableStepTrigger)
                    if (data.StepTrigger != 0)
                    {
                        // A step requires a user, step triggering enabled and a non-zero trigger.
                        // Online accounts go through HandleStep_onlineAccount; local profiles add
                        // one step and save immediately.
                        if (currentUser.Online)
                            HandleStep_onlineAccount();
                        else
                        {
                            currentUser.AddStep(1);
                            cData.Save();
                        }
                    }

                if (clens.EnableIOIDebugging)
                {
                    // The counter, movement flag and last message are shared with another thread,
                    // so they are updated together under IOISerialPortLock. Either gamepad axis
                    // other than 127 sets the movement flag, and nothing here clears it.
                    lock (IOISerialPortLock)    // Lock to thread shared data
                    {
                        IOISerialPortMotionMessage_Counter++;
                        if (data.GamePad_X != 127 || data.GamePad_Y != 127) IOISerialPortMotionMessage_Movement = true;
                        IOISerialPortMotionMessage_Message = data.ToString();
                    }
                }
                // UTC time of the last motion message processed without error.
                LastMotionData = DateTime.Now.ToUniversalTime();
            }
            catch (Exception e)
            {
                WriteToFile_Motion_Message(string.Format("Error {0}; {1}; {2}", e.Message, e.InnerException, e.StackTrace));
            }
        }

        /// <summary>
        /// Decodes raw data, logs it and raises the raw-data event. Decode or event errors are
        /// caught and written to the raw log.
        /// </summary>
        void ProcessRawData(OmniBaseMessage msg)
        {
            try
            {
                OmniRawDataMessage mrdm = new OmniRawDataMessage(msg);
                OmniRawData data = mrdm.GetRawData();
                WriteToFile_Raw_Message(data.ToString());
                RawDataEventWrapper(data);
            }
            catch (Exception e)
            {
                WriteToFile_Raw_Message(string.Format("Error {0}; {1}; {2}", e.Message, e.InnerException, e.StackTrace));
            }
        }

        /// <summary>
        /// Handles messages while the Omni is disconnected: USB port detection, disconnect replies
        /// and shutdown. All other listed message types are ignored in this state.
        /// </summary>
        void ProcessMessage_OmniDisconnected(OmniBaseMessage msg)
        {
            switch (msg.MsgType)
            {
                case MessageType.DetectedUSBComPort:
                    string port = (msg as OmniConnectedMessage).Port;
                    // A port name must be longer than two characters to count as assigned; null or
                    // shorter names take the retry path. With a valid port but a null cData,
                    // nothing is done and no retry is scheduled.
                    if (port != null && port.Length > 2)
                    {
                        // Omni connected, found ComPort
                        if (cData != null)
                        {
                            WriteToFile_IOI_Message(string.Format("Omni Connected; ComPort is assigned: \"{0}\"", port));
                            OmniInitRetry = 0;
                            // Cancels any pending retry so its timer cannot send another USB check
                            // after the port has been found.
                            if (OmniInitCheckTimer != null) OmniInitCheckTimer.Stop();
                            OmniInitCheckTimer = null;
                            // The state changes to Initializing before currentOmni is replaced, so
                            // the transition logs the old state. The serial thread is then asked
                            // to open the port at OMNI_BAUD_RATE.
                            ChangeState_Omni(OmniState.Initializing);

                            currentOmni = new CompleteOmniData();
                            currentOmni.USBConnected = true;
                            currentOmni.SerialPortOpen = false;
                            currentOmni.ComPort = port;
                            SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniStartSerialPortMessage(port, OMNI_BAUD_RATE));
                        }
                    }
                    else
                    {
                        // Omni connected, did NOT have ComPort yet
                        if (OmniInitRetry < OmniInitRetryMaxRetry)
                        {
                            // Each retry creates a new timer that fires after
                            // OmniInitRetryInterval. Example: with OmniInitRetryMaxRetry at 3,
                            // attempts 1 to 3 schedule a retry, and the fourth missing-port report
                            // falls to Error.
                            OmniInitRetry++;
                            WriteToFile_IOI_Message(string.Format("Omni Connected; ComPort is NOT assigned; retry attempt number {0}", OmniInitRetry));
                            OmniInitCheckTimer = new Timer(OmniInitRetryInterval);
                            OmniInitCheckTimer.Elapsed += new ElapsedEventHandler(OmniInitCheckTimer_Elapsed);
                            OmniInitCheckTimer.Start();
                        }
                        else
                        {
                            WriteToFile_IOI_Message(string.Format("Omni Connected; ComPort is NOT assigned; Falling to error state"));
                            // Set before the state change because the Error case of
                            // ChangeState_Omni reads it.
                            OmniInitError = OmniErrors.FailedDetectComPort;
                            ChangeState_Omni(OmniState.Error);
                        }
                    }
                    break;
                case MessageType.OmniDisconnectedMessageResponse:
                    // A disconnect reply from the serial thread triggers one USB re-check per
                    // ReInitOmni cycle. A reply from any other thread resets the retries, cancels
                    // the timer and publishes disconnected data.
                    if (msg.Thread == OMNI_SERIAL_THREAD)
                    {
                        if (ReInitOmni)
                        {
                            ReInitOmni = false;
                            SendRequestWithoutFollowUp(OMNI_USB_THREAD, new OmniCheckUSBMessage());
                        }
                    }
                    else
                    {
                        OmniInitRetry = 0;

                        if (OmniInitCheckTimer != null) OmniInitCheckTimer.Stop();
                        OmniInitCheckTimer = null;

                        currentOmni = CompleteOmniData.GetDisconnectedData(OmniErrors.OK);
                        OmniInfoEvents(currentOmni);
                    }
                    break;

                #region No need to handle messages below
                case MessageType.SotwareMotionPressed:
                case MessageType.SotwareMotionReleased:
                case MessageType.BatteryVoltage:
                case MessageType.OmniMotionData:
                case MessageType.OmniRawData:
                case MessageType.AccelerometerVals:
                case MessageType.SettingsInitialized:
                case MessageType.SelfTestInitialized:
                case MessageType.SelfTestResults:
                case MessageType.CloseSerialPort:
                case MessageType.ChargingStatus:
                case MessageType.FirmwareChecksum:
                case MessageType.FirmwareVersion:
                case MessageType.RadioChannelInitialized:
                case MessageType.BluetoothReset:
                case MessageType.FactoryMACAddressAssigned:
                case MessageType.SetNewMACAddress:
                case MessageType.OmniConnectedThresholdVoltage:
                case MessageType.OmniOff:
                case MessageType.TurnOffOmni:
                case MessageType.RebootToFirmware:
                case MessageType.EnterBootLoader:
                case MessageType.BatteryLevelChange:
                case MessageType.SerialPortDisconnected:
                case MessageType.UnknownMessage:
                case MessageType.FallDetected:
                case MessageType.GestureDetected:
                case MessageType.StepDetected:
                case MessageType.XAxisGemetrics:
                case MessageType.YAxisGemetrics:
                case MessageType.CalibrationXAxisDiagnostic:
                case MessageType.CalibrationYAxisDiagnostic:
                case MessageType.ResetAllRAFTConfigurations:
                case MessageType.RAFTConfigurationLocked:
                case MessageType.Acknowledgement:
                case MessageType.BootowareVersion:
                case MessageType.VariableChange:
                case MessageType.FlashBootloader:
                case MessageType.Checksum:
                case MessageType.RAFTUniversalConfigurationChanged:
                    break;
                #endregion

                // Shutdown is acted on even while disconnected, by stopping all threads through
                // threadMgr.
                case MessageType.OmniShutdownMessage:
                    threadMgr.StopAllThreads();
                    break;
            }
        }

        /// <summary>
        /// System.Timers.Timer repeats by default, so the handler stops and discards the timer
        /// first, making each timer trigger one retry. It then sends a fresh USB check request.
        /// </summary>
        void OmniInitCheckTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (OmniInitCheckTimer != null) OmniInitCheckTimer.Stop();
            OmniInitCheckTimer = null;

            SendRequestWithoutFollowUp(OMNI_USB_THREAD, new OmniCheckUSBMessage());
        }
        #endregion
    }
}
