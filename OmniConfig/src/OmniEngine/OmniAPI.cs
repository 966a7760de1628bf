using System;
using System.Collections.Generic;
using System.Linq;
using OmniCommon;
using System.Configuration;
using OmniEngine.Threads;
using OmniCommon.Messages;

using System.IO.Ports;

namespace OmniEngine
{
    /// <summary>
    /// This is the OmniAPI that sits on top of OmniEngine
    /// </summary>
    internal partial class OmniAPI
    {
        /// <summary>
        /// This shuts down omni
        /// </summary>
        internal void Stop()
        {
            // The log files are finalised before the worker threads stop, so that the closing
            // message is written while logging is still open.
            WriteToFile_State_ProgramEnd();
            WriteToFile_Motion_Stop();
            WriteToFile_Raw_Stop();
            IOISerialPortTimer_Stop();
            WriteToFile_IOI_Message("Closing Omni Connect");
            WriteToFile_IOI_Stop();

            // Both the Omni and pod worker threads are stopped before the message queue and pod
            // timer, so nothing can enqueue new work into a stopped dispatcher.
            threadMgr.StopAllThreads();
            podThreadMgr.StopAllThreads();

            // Stop the event thread
            StopCheckingMessageQueue();
            // Stop the wireless pod timer
            StopWirelessPodTimer();

            // wait to stop all threads, because that will save if necessary
            EndSession(true);
        }

        #region - Configuration Data -

        internal void SaveConfigurationData()
        {
            // This throws rather than silently skipping when configuration has not loaded, so
            // callers learn that nothing was persisted.
            if (cData != null)
                cData.Save();
            else
                throw new InvalidOperationException("SaveConfigurationData;no data");
        }

        #endregion // Configuration Data

        #region - User Profile -
        /// <summary>
        /// Set the current user to the one with this name
        /// </summary>
        /// <param name="name"></param>
        internal void SetCurrentUser(string name)
        {
            if (cData == null)
                throw new InvalidOperationException("SetCurrentUser;no data");

            // Stop the current session
            EndSession(true);

            // Set the current user
            currentUser = cData.UserList.Find(
                (n) => 
                {
                    return (n.Name == name);
                } );
            // If the lookup fails, currentUser is left null, because the previous user was already
            // replaced and its session already ended. Nothing is saved in that case.
            if (currentUser == null)
                throw new InvalidOperationException("SetCurrentUser;invalid user");

            // Persisting LastUser makes this user the one restored on the next start.
            cData.LastUser = String.Copy(currentUser.Name);
            cData.Save();
        }

        /// <summary>
        /// Set the current user to the first user in the data.
        /// 
        /// This is used after a profile is removed.
        /// </summary>
        internal void SetToFirstUser()
        {
            if (cData == null)
                throw new InvalidOperationException("SetCurrentUser;no data");
            if(cData.UserList == null)
                throw new InvalidOperationException("SetCurrentUser;no data");
            if(cData.UserList.Count == 0)
                throw new InvalidOperationException("SetCurrentUser;no users");

            // Stop the current session
            EndSession(true);

            // Set the current user
            currentUser = cData.UserList[0];
            // Element 0 is null only if the list itself holds null entries. A null user throws
            // here after the session has already ended.
            if (currentUser == null)
                throw new InvalidOperationException("SetCurrentUser;invalid user");

            cData.LastUser = String.Copy(currentUser.Name);
            cData.Save();
        }

        /// <summary>
        /// Get the current userprofile
        /// </summary>
        /// <returns></returns>
        internal BasicUserProfile GetUserData()
        {
            if (currentUser == null)
                return null;
            else
                return new BasicUserProfile(currentUser);
        }

        /// <summary>
        /// Set the current user data to this profile
        /// </summary>
        /// <param name="data"></param>
        internal void SetUserData(BasicUserProfile data)
        {
            if (currentUser == null)
                throw new InvalidOperationException("SetUserData;no user");

            // The name acts as the profile key, so this path cannot change it. Renaming goes
            // through RenameUser, which enforces uniqueness.
            if (currentUser.Name != data.Name)
                throw new InvalidOperationException("SetUserData; username != name being set;Use RenameUser to change the name.");

            // This overwrites the stored profile in place, then persists it. cData is assumed
            // non-null here, because a current user exists only once data has loaded.
            currentUser.Overwrite(data);
            cData.Save();
        }

       /// <summary>
        /// Return a list of names of users
        /// </summary>
        /// <returns></returns>
        internal List<String> GetUserList()
        {

            if (cData == null)
                throw new InvalidOperationException("GetUserList; no data");

            // The caller receives a fresh list of copied names, so changing it does not affect the
            // stored profiles.
            List<String> list = new List<string>();

            foreach (var user in cData.UserList)
                list.Add(String.Copy(user.Name));

            return list;
        }

        /// <summary>
        /// This returns only profiles flagged Online, copied into a new list. The error text is
        /// shared with GetUserList.
        /// </summary>
        internal List<String> GetOnlineUserList()
        {

            if (cData == null)
                throw new InvalidOperationException("GetUserList; no data");

            List<String> list = new List<string>();

            foreach (var user in cData.UserList)
                if (user.Online == true)
                    list.Add(String.Copy(user.Name));

            return list;
        }

        /// <summary>
        /// Create the default userprofile with this name and set it as active
        /// </summary>
        /// <param name="name"></param>
        internal BasicUserProfile CreateDefaultUser(String name)
        {
            if (cData == null)
               throw new InvalidOperationException("CreateDefaultUser; no data");

            // Check for unique names
            List<String> nameList = GetUserList();
            // Names must be unique because every lookup in this class finds a profile by name and
            // takes the first match. The comparison is ordinal and case-sensitive.
            if (nameList.Contains(name))
                    throw new InvalidOperationException("CreateDefaultUser; name exists, must be unique");

            // Stop the current session, so it is saved under the user who walked it
            EndSession(true);

            // Create a new default userprofile with the name
            UserProfile newUser = new UserProfile();
            // Add the newUser to the list
            newUser.Name = String.Copy(name);
            cData.UserList.Add(newUser);

            // Set the new user to the current profile
            currentUser = newUser;
            cData.LastUser = String.Copy(currentUser.Name);

            cData.Save();

            // Return the new profile
            return new BasicUserProfile(currentUser);
        }

        /// <summary>
        /// Return true if this name already exists in the name list
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal Boolean UserNameIsTaken(String name)
        {
            // cData is not null-checked here, so calling this before configuration loads throws a
            // NullReferenceException.
            UserProfile user = cData.UserList.Find(
                (n) =>
                {
                    return (n.Name == name);
                } );

            return (user != null);
        }

        /// <summary>
        /// Return true if this account is an TelbeRex account
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal Boolean IsOnlineAccount(String name)
        {
            // Unlike the InvalidOperationException used elsewhere, an unknown name throws a plain
            // Exception here.
            UserProfile user = cData.UserList.Find(
                (n) =>
                {
                    return (n.Name == name);
                });
            if (user == null)
                throw new Exception("User does not exist");

            return user.Online;
        }

        /// <summary>
        /// Return true if this account is an TelbeRex account and is in error
        /// 
        /// OR
        /// 
        /// Return TRUE if this account SHOULD be an TelbeRex account but is not yet verified
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal Boolean IsOnlineAccountInError(String name)
        {
            UserProfile user = cData.UserList.Find(
                (n) =>
                {
                    return (n.Name == name);
                });
            if (user == null)
                throw new Exception("User does not exist");

            // A local profile is never reported as in error. For an online profile, any one of
            // dirty credentials, unverified, partial or desynced state counts as an error.
            if (user.Online)
            {
                if (user.UsernamePasswordDirty == true)
                    return true;
                if (user.IsVerified() == false)
                    return true;
                if (user.IsPartial() == true)
                    return true;
                if (user.IsDesynced() == true)
                    return true;

                return false;
            }

            return false;
        }

        /// <summary>
        /// Remove the user by name. This is for UI's to call by name.
        /// Use RemoveUser(string name);
        /// </summary>
        /// <param name="name"></param>
        internal void RemoveUser(string name = "")
        {
            // wasOnline starts true and nameToReport starts empty. Both are overwritten before the
            // final log on every path that reaches it, because each failing path throws first.
            string nameToReport = string.Empty;
            bool wasOnline = true;

            if (cData == null)
                throw new InvalidOperationException("RemoveUser; no data");

            // Handle empty as the current user
            if (name == string.Empty)
            {
                WriteToFile_IOI_Message("User profile, removing current user " + (currentUser == null ? string.Empty : currentUser.Name));

                if (currentUser == null)
                    throw new InvalidOperationException("RemoveUser; no user");

                // Stop the current session, so it is saved under the user who walked it
                EndSession(true);

                // Remove the user from the list
                int i = cData.UserList.IndexOf(currentUser);

                nameToReport = currentUser.Name;
                wasOnline = currentUser.Online;

                cData.UserList.Remove(currentUser);

                // Set the next user as the current or set the last user as the current
                currentUser = (i == cData.UserList.Count) ? (i == 0) ? null : cData.UserList[i-1] : cData.UserList[i];  
                             
                // Save out the data
                cData.LastUser = (currentUser == null) ? string.Empty : currentUser.Name;

                cData.Save();
            }
            else
            {
                WriteToFile_IOI_Message("User profile, removing user " + name);

                // Remove user from the list based on name
                UserProfile userToRemove = cData.UserList.Find(x=>x.Name == name);

                if (userToRemove == null)
                    throw new Exception("RemoveUser; no user");

                nameToReport = userToRemove.Name;
                wasOnline = userToRemove.Online;

                // This dereferences currentUser without a null check, so removing a named user
                // while no user is current throws a NullReferenceException. It also throws before
                // anything is removed.
                if (userToRemove.Name == currentUser.Name)
                {
                    // Stop the current session, so it is saved under the user who walked it
                    EndSession(true);

                    // Remove the user from the list
                    int i = cData.UserList.IndexOf(currentUser);
                
                    cData.UserList.Remove(currentUser);

                    // Set the next user as the current or set the last user as the current
                    currentUser = (i == cData.UserList.Count) ? (i == 0) ? null : cData.UserList[i - 1] : cData.UserList[i];

                    // Save out the data
                    cData.LastUser = (currentUser == null) ? string.Empty : currentUser.Name;

                    cData.Save();
                }
                else
                {
                    // A non-current user is removed without touching currentUser or LastUser, so
                    // the active session continues.
                    cData.UserList.Remove(userToRemove);

                    cData.Save();
                }
            }

            WriteToFile_IOI_Message(string.Format("User profile removed, {0}: {1}", wasOnline ? "Online" : "Local", nameToReport));
        }

        /// <summary>
        /// Rename the current profile name
        /// </summary>
        /// <param name="name"></param>
        internal void RenameUser(String name)
        {
            if (cData == null)
                throw new InvalidOperationException("RenameUser; no data");

            if (currentUser == null)
                throw new InvalidOperationException("RenameUser; no user");

            List<String> nameList = GetUserList();

            // This rejects the current user's own name as well, so renaming a profile to its
            // existing name throws.
            if (nameList.Contains(name))
                throw new Exception("Specified name already exists. Name must be unique.");

            // LastUser is updated together with the name so the renamed profile is still found and
            // restored on the next load.
            currentUser.Name = String.Copy(name);
            cData.LastUser = String.Copy(name);

            cData.Save();
        }

        #endregion // User Profile

        #region - Omni Config -

        /// <summary>
        /// Create a copy of the list of Omnis
        /// </summary>
        /// <returns></returns>
        internal List<OmniData> GetRotation()
        {
            if (cData == null)
                throw new InvalidOperationException("GetRotation; no data");

            // The entries are deep-copied so callers can edit the result without altering the
            // stored configuration.
            List<OmniData> list = new List<OmniData>();

            foreach (var o in cData.OmniList)
                list.Add(o.DeepCopy());

            return list;
        }

        /// <summary>
        /// Return true if this profile is under the limit, OR
        /// If the specified profile is under the limit
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        internal Boolean IsUserUnderLimit(String Name = "")
        {
            if (cData == null)
                throw new Exception("Configuration Data is not yet loaded");

            // A result of -1 means the profile is local or missing. That case throws rather than
            // returning false, so callers must be ready for an exception.
            int i = cData.GetOnlineAccountNumber(Name);       

            if (i == -1)
                throw new Exception("Problem finding current profile; local or doesn't exist");

            // The check is inclusive, so the account numbered exactly MaxNumberOfOnlineAccounts
            // still counts as under the limit.
            return i <= MaxNumberOfOnlineAccounts;
        }

        #endregion // Omni Config

        #region - Statistics -

        /// <summary>
        /// Clear all tracking stats for the user and for the Omni
        /// </summary>
        internal void ResetTrackingData()
        {
            // Clear for the user
            if (currentUser != null)
                currentUser.ResetStatistics();

            // Save out the data
            cData.Save();
        }

        #endregion // Statistics

        #region - Omni ACTIONS -

        /// <summary>
        /// Set the Raft Univ config on the Omni to this Omni 
        /// </summary>
        /// <param name="omniDefinition">0,1,2,3</param>
        internal void SetOmniSelector(int omniDefinition, RadioNumber radio = OmniCommon.RadioNumber.RadioNumber_1)
        {
            // Every Omni setter follows one pattern under OmniLock. In idle, disconnected,
            // bootloader or error states the action starts immediately. While the device is busy,
            // it is queued and runs later in submission order. Any state not listed falls through
            // and the request is silently dropped.
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.Connected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            // omniDefinition is expected to be 0 through 3, per the parameter
                            // documentation. It is passed on without checking.
                            StartAction(OmniAction.ChangeRaftUnivConfigurationAction_OmniChannel(omniDefinition, radio));
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {
                            omniActionQueue.AddChangeRaftUniv_OmniChannel(omniDefinition, radio);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Omni to the new time slot period
        /// </summary>
        /// <param name="timeSlotPeriod"></param>
        internal void SetOmniTimeSlotPeriod(int timeSlotPeriod, RadioNumber radio = OmniCommon.RadioNumber.RadioNumber_1)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.Connected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            StartAction(OmniAction.ChangeRaftUnivConfigurationAction_TimeSlotPeriod(timeSlotPeriod, radio));
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {
                            omniActionQueue.AddChangeRaftUniv_TimeSlotPeriod(timeSlotPeriod, radio);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Omni to the new time slot per channel
        /// </summary>
        /// <param name="timeSlotPeriod"></param>
        internal void SetOmniTimeSlotPerChannel(int timeSlotPerChannel, RadioNumber radio = OmniCommon.RadioNumber.RadioNumber_1)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.Connected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            StartAction(OmniAction.ChangeRaftUnivConfigurationAction_TimeSlotPerChannel(timeSlotPerChannel, radio));
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {
                            omniActionQueue.AddChangeRaftUniv_TimeSlotPerChannel(timeSlotPerChannel, radio);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Omni to the new maxReTransmit
        /// </summary>
        /// <param name="maxReTransmit"></param>
        internal void SetOmniMaxReTransmit(int maxReTransmit, RadioNumber radio = OmniCommon.RadioNumber.RadioNumber_1)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.Connected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            StartAction(OmniAction.ChangeRaftUnivConfigurationAction_MaxReTransmit(maxReTransmit, radio));
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {
                            omniActionQueue.AddChangeRaftUniv_MaxReTransmit(maxReTransmit, radio);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Omni to the new deviceChannelSelectionPolicy
        /// </summary>
        /// <param name="deviceChannelSelectionPolicy"></param>
        internal void SetOmniDeviceChannelSelectionPolicy(nrf_raft_device_channel_selection_policy_t deviceChannelSelectionPolicy, RadioNumber radio = OmniCommon.RadioNumber.RadioNumber_1)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.Connected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            // We need to do a change config action now
                            StartAction(OmniAction.ChangeRaftUnivConfigurationAction_DeviceChannelSelectionPolicy(deviceChannelSelectionPolicy, radio));
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {

                            omniActionQueue.AddChangeRaftUniv_DeviceChannelSelectionPolicy(deviceChannelSelectionPolicy, radio);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Omni to the new output power
        /// </summary>
        /// <param name="outputPower"></param>
        internal void SetOmniOutputPower(nrf_raft_tx_power_t outputPower, RadioNumber radio = OmniCommon.RadioNumber.RadioNumber_1)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.Connected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            StartAction(OmniAction.ChangeRaftUnivConfigurationAction_OutputPower(outputPower, radio));
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {
                            // We need to do a change config action now
                            omniActionQueue.AddChangeRaftUniv_OutputPower(outputPower, radio);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Omni to the new data rate
        /// </summary>
        /// <param name="data rate"></param>
        internal void SetOmniDataRate(nrf_raft_datarate_t dataRate, RadioNumber radio = OmniCommon.RadioNumber.RadioNumber_1)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.Connected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            StartAction(OmniAction.ChangeRaftUnivConfigurationAction_DataRate(dataRate, radio));
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {
                            // We need to do a change config action now
                            omniActionQueue.AddChangeRaftUniv_DataRate(dataRate, radio);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Omni to the new sync life
        /// </summary>
        /// <param name="syncLife"></param>
        internal void SetOmniSyncLife(int syncLife, RadioNumber radio = OmniCommon.RadioNumber.RadioNumber_1)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.Connected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            StartAction(OmniAction.ChangeRaftUnivConfigurationAction_SyncLife(syncLife, radio));
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {
                            // We need to do a change config action now
                            omniActionQueue.AddChangeRaftUniv_SyncLife(syncLife, radio);
                        }
                        break;
                }
            }
        }

        #endregion // Omni

        #region - Pod ACTIONS -

        /// <summary>
        /// Set the Raft Univ config on the Pod to this Omni 
        /// </summary>
        /// <param name="omniDefinition">0,1,2,3</param>
        internal void SetPodOmniSelector(int omniDefinition)
        {
            lock (OmniLock)
            {
                // The pod setters mirror the Omni ones but switch on podState. Initializing,
                // PodAssignment, BatteryProcessing and the config-change states queue the request.
                // Unlisted states drop it.
                switch (podState)
                {
                    case PodState.Disconnected:
                    case PodState.Connected:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        {
                            StartAction(PodAction.ChangeRaftUnivConfigurationAction_OmniChannel(omniDefinition));
                        }
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        {
                            // We need to do a change config action now
                            podActionQueue.AddChangeRaftUniv_OmniChannel(omniDefinition);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Pod to the new time slot period
        /// </summary>
        /// <param name="timeSlotPeriod"></param>
        internal void SetPodTimeSlotPeriod(int timeSlotPeriod)
        {
            lock (OmniLock)
            {
                switch (podState)
                {
                    case PodState.Disconnected:
                    case PodState.Connected:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        {
                            StartAction(PodAction.ChangeRaftUnivConfigurationAction_TimeSlotPeriod(timeSlotPeriod));
                        }
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        {
                            // We need to do a change config action now
                            podActionQueue.AddChangeRaftUniv_TimeSlotPeriod(timeSlotPeriod);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Pod to the new time slot per channel
        /// </summary>
        /// <param name="timeSlotPeriod"></param>
        internal void SetPodTimeSlotPerChannel(int timeSlotPerChannel)
        {
            lock (OmniLock)
            {
                switch (podState)
                {
                    case PodState.Disconnected:
                    case PodState.Connected:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        {
                            StartAction(PodAction.ChangeRaftUnivConfigurationAction_TimeSlotPerChannel(timeSlotPerChannel));
                        }
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        {
                            // We need to do a change config action now
                            podActionQueue.AddChangeRaftUniv_TimeSlotPerChannel(timeSlotPerChannel);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Omni to the new maxReTransmit
        /// </summary>
        /// <param name="maxReTransmit"></param>
        internal void SetPodMaxReTransmit(int maxReTransmit)
        {
            lock (OmniLock)
            {
                switch (podState)
                {
                    case PodState.Disconnected:
                    case PodState.Connected:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        {
                            StartAction(PodAction.ChangeRaftUnivConfigurationAction_MaxReTransmit(maxReTransmit));
                        }
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        {
                            podActionQueue.AddChangeRaftUniv_MaxReTransmit(maxReTransmit);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Pod to the new deviceChannelSelectionPolicy
        /// </summary>
        /// <param name="deviceChannelSelectionPolicy"></param>
        internal void SetPodDeviceChannelSelectionPolicy(nrf_raft_device_channel_selection_policy_t deviceChannelSelectionPolicy)
        {
            lock (OmniLock)
            {
                switch (podState)
                {
                    case PodState.Disconnected:
                    case PodState.Connected:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        {
                            // We need to do a change config action now
                            StartAction(PodAction.ChangeRaftUnivConfigurationAction_DeviceChannelSelectionPolicy(deviceChannelSelectionPolicy));
                        }
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        {
                            // We need to do a change config action now
                            podActionQueue.AddChangeRaftUniv_DeviceChannelSelectionPolicy(deviceChannelSelectionPolicy);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Pod to the new output power
        /// </summary>
        /// <param name="outputPower"></param>
        internal void SetPodOutputPower(nrf_raft_tx_power_t outputPower)
        {
            lock (OmniLock)
            {
                switch (podState)
                {
                    case PodState.Disconnected:
                    case PodState.Connected:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        {
                            StartAction(PodAction.ChangeRaftUnivConfigurationAction_OutputPower(outputPower));
                        }
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        {
                            // We need to do a change config action now
                            podActionQueue.AddChangeRaftUniv_OutputPower(outputPower);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Pod to the new data rate
        /// </summary>
        /// <param name="data rate"></param>
        internal void SetPodDataRate(nrf_raft_datarate_t dataRate)
        {
            lock (OmniLock)
            {
                switch (podState)
                {
                    case PodState.Disconnected:
                    case PodState.Connected:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        {
                            StartAction(PodAction.ChangeRaftUnivConfigurationAction_DataRate(dataRate));
                        }
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        {
                            // We need to do a change config action now
                            podActionQueue.AddChangeRaftUniv_DataRate(dataRate);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the RaftUniv config on the Pod to the new sync life
        /// </summary>
        /// <param name="syncLife"></param>
        internal void SetPodSyncLife(int syncLife)
        {
            lock (OmniLock)
            {
                switch (podState)
                {
                    case PodState.Disconnected:
                    case PodState.Connected:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        {
                            StartAction(PodAction.ChangeRaftUnivConfigurationAction_SyncLife(syncLife));
                        }
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        {
                            // We need to do a change config action now
                            podActionQueue.AddChangeRaftUniv_SyncLife(syncLife);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set most of the radio settings
        /// </summary>
        /// <param name="change"></param>
        internal void SetOmniRadioSettings(RaftUnivProtocolConfigurationChangeMost change, RadioNumber radio = OmniCommon.RadioNumber.RadioNumber_1)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.Connected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            // This routine makes a deep copy of the parameter
                            StartAction(OmniAction.ChangeRaftUnivConfigurationAction_Most(change.DeepCopy(), radio));
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {
                            // We need to do a change config action now
                            // This routine makes a deep copy of the parameter
                            omniActionQueue.AddChangeRaftUniv_Most(change.DeepCopy(),  radio);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set most of the radio settings
        /// </summary>
        /// <param name="change"></param>
        internal void SetPodRadioSettings(string comPort, RaftUnivProtocolConfigurationChangeMost change)
        {
            lock (OmniLock)
            {
                switch (podState)
                {
                    case PodState.Disconnected:
                    case PodState.Connected:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        {
                            // This routine makes a deep copy of the parameter
                            StartAction(PodAction.ChangeRaftUnivConfigurationAction_Most(String.Copy(comPort), change.DeepCopy()));
                        }
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        {
                            // We need to do a change config action now
                            // This routine makes a deep copy of the parameter
                            podActionQueue.AddChangeRaftUniv_Most(String.Copy(comPort), change.DeepCopy());
                        }
                        break;
                }
            }
        }

        #endregion // Pod

        #region - Streaming Data -

        /// <summary>
        /// Set the omni to stream motion data selection as Selection
        /// </summary>
        /// <param name="Selection"></param>
        internal void SetStreamingMotionData(MotionDataSelection Selection)
        {
            // Every exception is swallowed here, including the one thrown for unusable states. A
            // request in those states is therefore silently ignored, unlike SetStreamingRawData,
            // which lets its exception propagate.
            try
            {
                lock (OmniLock)
                {
                    switch (omniState)
                    {
                        case OmniState.Disconnected:
                        case OmniState.Initializing:
                        case OmniState.BootLoader:
                        case OmniState.TivaDFU:
                        case OmniState.Error:
                            {
                                throw new InvalidOperationException(String.Format("SetStreamingMotionData;{0}", omniState));
                            }
                        // Streaming starts only from Connected. A disconnected or error device has
                        // no link to stream on, so this is rejected rather than queued.
                        case OmniState.Connected:
                            {
                                StartAction(OmniAction.SetStreamingMotionData(Selection.DeepCopy()));
                            }
                            break;
                        case OmniState.WaitingForReply:
                        case OmniState.BatteryProcessing:
                        case OmniState.ChangeRaftUnivConfig:
                        case OmniState.ChangeMostRaftUnivConfig:
                        case OmniState.InitializeWireless:
                            {
                                omniActionQueue.AddSetStreamingMotionData(Selection.DeepCopy());
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
      
        /// <summary>
        /// Set the omni to stream raw data selection as Selection
        /// </summary>
        /// <param name="Selection"></param>
        internal void SetStreamingRawData(RawDataSelection Selection)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            throw new InvalidOperationException(String.Format("SetStreamingRawData;{0}", omniState));
                        }
                    case OmniState.Connected:
                        {
                            StartAction(OmniAction.SetStreamingRawData(Selection.DeepCopy()));
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {
                            omniActionQueue.AddSetStreamingRawData(Selection.DeepCopy());
                        }
                        break;
                }
            }
        }

        #endregion // Streaming Data

        #region - FCC Test Commands -

        /// <summary>
        /// Tells the omni to enable runtime accessible commands to test for FCC complaince on (wired only/OMNI 3 only!).
        /// </summary>
        internal void FCCTestEnable()
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            // The message reuses the SetStreamingMotionData prefix, so the text
                            // alone does not identify which command failed.
                            throw new InvalidOperationException(String.Format("SetStreamingMotionData;{0}", omniState));
                        }
                    case OmniState.Connected:
                        {
                            StartAction(OmniAction.FCCTestEnable());
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {
                            omniActionQueue.AddFCCTestEnable();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Put omni into FCC test mode (wired only/OMNI 3 only!)
        /// </summary>
        /// <param name="modulationType"></param>
        /// <param name="testPattern"></param>
        /// <param name="frequencyChannel"></param>
        /// <param name="powerLevel"></param>
        internal void FCCTestMode(ModulationType modulationType, TestPattern testPattern, int frequencyChannel, int powerLevel)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        {
                            throw new InvalidOperationException(String.Format("SetStreamingMotionData;{0}", omniState));
                        }
                    case OmniState.Connected:
                        {
                            // A fresh settings object is built for each start or queue, so the
                            // action never shares state with the caller.
                            StartAction(OmniAction.FCCTestMode(new FCCTestModeSettings(modulationType,testPattern,frequencyChannel,powerLevel)));
                        }
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        {
                            omniActionQueue.AddFCCTestMode(new FCCTestModeSettings(modulationType, testPattern, frequencyChannel, powerLevel));
                        }
                        break;
                }
            }
        }

        #endregion

        #region - Names -

        /// <summary>
        /// Rename the current Omni to the new name
        /// </summary>
        /// <param name="name"></param>
        internal void SetOmniName(String name)
        {
            // The name is changed in memory first and then saved. With no current Omni, it throws
            // before saving.
            if (currentOmni != null)
                currentOmni.DisplayName = name;
            else
                throw new InvalidOperationException("SetOmniName;no omni");

            cData.Save();
        }

        /// <summary>
        /// Set the name for this pod with this MACAddress to name
        /// </summary>
        /// <param name="MACAddress"></param>
        /// <param name="name"></param>
        internal void SetPodName(String MACAddress, String name)
        {
            // The cast assumes every PodList entry is a CompletePodData. Any other entry type
            // makes the lambda throw a NullReferenceException. The MAC comparison is exact and
            // case-sensitive.
            CompletePodData pod = (CompletePodData)cData.PodList.Find(
                (n) =>
                {
                    return ((n as CompletePodData).MACAddress == MACAddress);
                } );

            if (pod != null)
                pod.DisplayName = name;
            else
                throw new InvalidOperationException("SetPodName;invalid pod");

            cData.Save();
        }

        #endregion // Names

        #region - Omni Firmware -

        internal void UpdatePodFirmware(String comPort, String fileName)
        {
            lock (OmniLock)
            {
                // A firmware upload cannot start or be queued while another bootloader transfer is
                // in progress or the pod is disconnected. Those states throw instead of queueing.
                switch (podState)
                {
                    case PodState.Disconnected:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        {
                            // Throw an exception
                            throw new InvalidOperationException(String.Format("UpdatePodFirmware;{0}", podState));
                        }
                    case PodState.Connected:
                        {
                            // The file name and port are copied so a queued upgrade keeps the
                            // values given at request time.
                            StartAction(PodAction.UpgradeRadioAction(String.Copy(fileName), String.Copy(comPort)));
                        }
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case PodState.BatteryProcessing:
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        {
                            podActionQueue.AddUpdateRadio(String.Copy(fileName), String.Copy(comPort));
                        }
                        break;
                }
            }
        }

        #endregion // Omni Firmware
    }
}
