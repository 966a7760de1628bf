/*
 * Routes caller commands into the OMNI and pod state machines, and runs wired pod discovery. Each
 * command takes OmniLock and checks omniState or podState. It then starts the action at once,
 * queues it on omniActionQueue or podActionQueue while a multi-step operation is running, ignores
 * it, or throws InvalidOperationException. Messages from the serial threads come in through
 * threadMgr_NewMessage and podThreadMgr_NewMessage, which pop any pending response and then
 * dispatch on the current state. Discovery works through ComPortsToCheck one port at a time, and
 * data getters hand out deep copies of the engine's records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using OmniCommon;
using OmniCommon.Messages;
using OmniEngine.Threads;

namespace OmniEngine
{
    internal partial class OmniAPI
    {
        #region Update
        /// <summary>
        /// Copies the firmware first, then chooses by podState. Connected starts the radio upgrade
        /// now. The five states that are busy with another pod operation queue it on
        /// podActionQueue. Disconnected and the three bootloader states throw. Any other PodState
        /// value falls through and does nothing.
        /// </summary>
        internal void UpdatePodFirmware(string comPort, byte[] firmware)
        {
            //We need to make an actual copy here (to prevent anything weird from happening in other threads), not just copy reference
            byte[] fw = new byte[firmware.Length];
            // Copies element by element, so the action owns its own array and later changes to the
            // caller's array cannot reach it. An empty array gives an empty copy. A null firmware
            // throws on firmware.Length before the lock is taken.
            for (int i = 0; i < firmware.Length; i++)
                fw[i] = firmware[i];

            // Message handlers run under this same OmniLock. Taking it here means podState cannot
            // change between the check and the start or queue of the action.
            lock (OmniLock)
            {
                switch (podState)
                {
                    // These states should never occur, since they're unique to the bootloader
                    case PodState.Disconnected:
                    case PodState.BootLoaderStart:
                    case PodState.BootLoaderData:
                    case PodState.BootLoaderEnd:
                        // The message joins method name and state with a semicolon, for example
                        // "UpdatePodFirmware;BootLoaderData".
                        throw new InvalidOperationException("UpdatePodFirmware;" + podState);

                    case PodState.Connected:
                        // string.Copy hands the action its own string instance rather than the
                        // caller's reference.
                        StartAction(PodAction.UpgradeRadioAction(fw, string.Copy(comPort)));
                        break;
                    case PodState.Initializing:
                    case PodState.PodAssignment:
                    case PodState.BatteryProcessing:                    
                    case PodState.ChangeRaftUnivConfig:
                    case PodState.ChangeMostRaftUnivConfig:
                        // The pod is busy with another sequence, so the upgrade waits in
                        // podActionQueue instead of starting alongside it.
                        podActionQueue.AddUpdateRadio(fw, string.Copy(comPort));
                        break;

                }
            }
        }

        /// <summary>
        /// Connected and Error start the upgrade from the file at once. BatteryProcessing and
        /// InitializeWireless queue it. The listed busy or unreachable states throw. radio defaults
        /// to RadioNumber_1 when the caller leaves it out.
        /// </summary>
        internal void UpdateOmniRadioFirmware(string fileName, RadioNumber radio = RadioNumber.RadioNumber_1)
        {
            lock (OmniLock)
            {
                // Any OmniState not named in this switch leaves the call with no effect and no
                // exception.
                switch (omniState)
                {
                    // These states should never occur, as another update should not be allowed to talk to the OMNI
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.WaitingForReply:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                        throw new InvalidOperationException("UpdateOmniRadioFirmware;" + omniState);

                    case OmniState.Connected:
                    case OmniState.Error:     // do not add to queue in Error state
                        StartAction(OmniAction.UpgradeRadioAction(string.Copy(fileName), radio));
                        break;
                    case OmniState.BatteryProcessing:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddUpdateRadio(string.Copy(fileName), radio);
                        break;

                    // Any other state isn't relevant here
                }
            }
        }

        /// <summary>
        /// Same state table as the file-name overload. Only the payload differs: a private copy of
        /// the firmware bytes instead of a copied file name.
        /// </summary>
        internal void UpdateOmniRadioFirmware(byte[] firmware, RadioNumber radio = RadioNumber.RadioNumber_1)
        {
            //We need to make an actual copy here (to prevent anything weird from happening in other threads), not just copy reference
            byte[] fw = new byte[firmware.Length];
            // After this copy, the caller may reuse or change its array without touching the
            // started or queued action.
            for (int i = 0; i < firmware.Length; i++)
                fw[i] = firmware[i];

            lock (OmniLock)
            {
                switch (omniState)
                {
                    // These states should never occur, as another update should not be allowed to talk to the OMNI
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.WaitingForReply:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                        throw new InvalidOperationException("UpdateOmniRadioFirmware;" + omniState);

                    case OmniState.Connected:
                    case OmniState.Error:     // do not add to queue in Error state
                        StartAction(OmniAction.UpgradeRadioAction(fw, radio));
                        break;
                    case OmniState.BatteryProcessing:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddUpdateRadio(fw, radio);
                        break;

                    // Any other state isn't relevant here
                }
            }
        }

        /// <summary>
        /// Upgrades the Tiva firmware from a file, with the same state table as the radio update:
        /// start, queue, or throw.
        /// </summary>
        internal void UpdateOmniTivaFirmware(string fileName)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    // These states should never occur, as another update should not be allowed to talk to the OMNI
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.WaitingForReply:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                        throw new InvalidOperationException("UpdateOmniTivaFirmware;" + omniState);

                    case OmniState.Connected:
                    case OmniState.Error:     // do not add to queue in Error state
                        StartAction(OmniAction.UpgradeTivaAction(string.Copy(fileName)));
                        break;
                    case OmniState.BatteryProcessing:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddUpdateTiva(string.Copy(fileName));
                        break;

                    // Any other state isn't relevant here
                }
            }
        }

        /// <summary>
        /// Byte-array form of the Tiva upgrade. The firmware is copied before OmniLock is taken, so
        /// the copy is never made while holding the lock.
        /// </summary>
        internal void UpdateOmniTivaFirmware(byte[] firmware)
        {
            //We need to make an actual copy here (to prevent anything weird from happening in other threads), not just copy reference
            byte[] fw = new byte[firmware.Length];
            for (int i = 0; i < firmware.Length; i++)
                fw[i] = firmware[i];

            lock (OmniLock)
            {
                switch (omniState)
                {
                    // These states should never occur, as another update should not be allowed to talk to the OMNI
                    case OmniState.Disconnected:
                    case OmniState.Initializing:
                    case OmniState.WaitingForReply:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                        throw new InvalidOperationException("UpdateOmniTivaFirmware;" + omniState);

                    case OmniState.Connected:
                    case OmniState.Error:     // do not add to queue in Error state
                        StartAction(OmniAction.UpgradeTivaAction(fw));
                        break;
                    case OmniState.BatteryProcessing:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddUpdateTiva(fw);
                        break;

                    // Any other state isn't relevant here
                }
            }
        }
        #endregion
        #region Change State
        /// <summary>
        /// This table differs from the firmware updates. WaitingForReply and both raft config
        /// states queue the change instead of throwing, while Error throws instead of starting.
        /// </summary>
        internal void ChangeBluetooth(BluetoothState state)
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
                        // For example, a call while the OMNI is in TivaDFU throws with the message
                        // "ChangeBluetooth;TivaDFU".
                        throw new InvalidOperationException("ChangeBluetooth;" + omniState);

                    case OmniState.Connected:
                        StartAction(OmniAction.ChangeBluetooth(state));
                        break;

                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddChangeBluetooth(state);
                        break;
                }
            }
        }

        /// <summary>
        /// Uses the same state table as ChangeBluetooth, with a ChangeGameMode action.
        /// Disconnected, Initializing, BootLoader, TivaDFU and Error throw. Connected starts the
        /// change, and the five busy states queue it.
        /// </summary>
        internal void ChangeMode(OmniModeList mode)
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
                        throw new InvalidOperationException("ChangeMode;" + omniState);

                    case OmniState.Connected:
                        StartAction(OmniAction.ChangeGameMode(mode));
                        break;

                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddChangeGameMode(mode);
                        break;

                        // Any other state isn't relevant here
                }
            }
        }
        #endregion
        #region State Questions
        /// <summary>
        /// Returns true only for Initializing. Every other listed state breaks out of the switch,
        /// and so does any unlisted value, so all of them reach the false return.
        /// </summary>
        internal bool IsOmniInitializing()
        {
            // The lock keeps the read consistent with transitions made by the message handlers,
            // which also hold OmniLock.
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Initializing:
                        return true;

                    case OmniState.Disconnected:
                    case OmniState.Connected:
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        break;

                    // Any other state isn't relevant here
                }

                return false;
            }
        }
        #endregion

        #region Get/Set Information
        /// <summary>
        /// With no current OMNI it returns a disconnected snapshot carrying OmniErrors.OK instead
        /// of null. Otherwise it returns a deep copy, so callers never hold the live record.
        /// </summary>
        internal CompleteOmniData GetOmniData()
        {
            if (currentOmni == null)
                return CompleteOmniData.GetDisconnectedData(OmniErrors.OK);

            return currentOmni.DeepCopy();
        }

        /// <summary>
        /// Returns only wired pods, each deep-copied. A null podInfo gives an empty list, not null.
        /// </summary>
        internal List<CompletePodData> GetWiredPodData()
        {
            if (podInfo == null)
                return new List<CompletePodData>();

            List<CompletePodData> rlist = new List<CompletePodData>();

            foreach (CompletePodData cpd in podInfo)
                rlist.Add(cpd.DeepCopy());

            return rlist;
        }

        /// <summary>
        /// Differs from GetWiredPodData: a null podInfo returns null here, so callers must check.
        /// Otherwise wired pods come first, then wireless pods, all deep-copied.
        /// </summary>
        internal List<CompletePodData> GetAllPodData()
        {
            if (podInfo == null)
                return null;

            List<CompletePodData> rlist = new List<CompletePodData>();

            foreach (CompletePodData cpd in podInfo)
                rlist.Add(cpd.DeepCopy());

            foreach (CompletePodData cpd in wirelessPodInfo)
                rlist.Add(cpd.DeepCopy());

            return rlist;
        }

        /// <summary>
        /// Saves the new MovementFactor to cData and pushes it to the software motion library
        /// before any state check. That way the value is kept even when the device cannot take it
        /// now.
        /// </summary>
        internal void SetSensitivity(Single sensitivity)
        {
            cData.MovementFactor = sensitivity;
            cData.Save();

            if (softwareMotionLibrary != null)
                softwareMotionLibrary.SetFactor(sensitivity);

            lock (OmniLock)
            {
                // Disconnected, BootLoader, TivaDFU and Error skip the device. Connected sends the
                // value at once. Initializing and the busy states queue it for later.
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        // Since we save the data, we load the updated sensitivity even when disconnected / issues
                        break;

                    case OmniState.Connected:
                        StartAction(OmniAction.SetSensitivity(sensitivity));
                        break;

                    case OmniState.Initializing:
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddSetSensitivity(sensitivity);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the saved MovementFactor from cData, not a value read back from the device.
        /// </summary>
        internal Single GetSensitivity()
        {
            return cData.MovementFactor;
        }

        /// <summary>
        /// Returns true only when cData and its PodList both exist and the list holds at least one
        /// entry.
        /// </summary>
        internal bool ArePodsKnown()
        {
            if (cData != null && 
                cData.PodList != null)
                return (cData.PodList.Count > 0);
            else
                return false;
        }

        /// <summary>
        /// Passes straight through to SetOmniOutputPower, without taking OmniLock or checking state
        /// here.
        /// </summary>
        internal void SetPowerLevel(nrf_raft_tx_power_t powerLevel)
        {
            SetOmniOutputPower(powerLevel);
        }

        /// <summary>
        /// Unlike ChangeMode, unsuitable states do not throw. Disconnected, Initializing,
        /// BootLoader, TivaDFU and Error drop the request silently.
        /// </summary>
        internal void SetForwardOnlyMode(bool forwardOnlyEnable)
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
                        break;
                    case OmniState.Connected:
                        StartAction(OmniAction.ChangeForwardOnlyMode(forwardOnlyEnable));
                        break;
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddChangeForwardOnlyMode(forwardOnlyEnable);
                        break;
                }
            }
        }

        /// <summary>
        /// Drops the request in Disconnected, BootLoader, TivaDFU and Error. Unlike
        /// SetForwardOnlyMode, Initializing queues it along with the busy states.
        /// </summary>
        internal void RegionLocking_DisableMovement()
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        break;
                    case OmniState.Connected:
                        StartAction(OmniAction.DisableMovement());
                        break;
                    case OmniState.Initializing:
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddDisableMovement();
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the first region-locking challenge with key. The state table is the same as
        /// RegionLocking_DisableMovement: start when Connected, queue while initializing or busy,
        /// drop otherwise.
        /// </summary>
        internal void RegionLocking_EnableMovementChallenge1(uint key)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        break;
                    case OmniState.Connected:
                        StartAction(OmniAction.EnableChallenge1(key));
                        break;
                    case OmniState.Initializing:
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddEnableChallenge1(key);
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike the firmware methods, key_hashed is passed along without a copy, so the started
        /// or queued action refers to the caller's array.
        /// </summary>
        internal void RegionLocking_EnableMovementChallenge2(byte[] key_hashed)
        {
            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                    case OmniState.BootLoader:
                    case OmniState.TivaDFU:
                    case OmniState.Error:
                        break;
                    case OmniState.Connected:
                        StartAction(OmniAction.EnableChallenge2(key_hashed));
                        break;
                    case OmniState.Initializing:
                    case OmniState.WaitingForReply:
                    case OmniState.BatteryProcessing:
                    case OmniState.ChangeRaftUnivConfig:
                    case OmniState.ChangeMostRaftUnivConfig:
                    case OmniState.InitializeWireless:
                        omniActionQueue.AddEnableChallenge2(key_hashed);
                        break;
                }
            }
        }

        /// <summary>
        /// The add and remove accessors use a compare-and-swap loop so that concurrent subscribers
        /// are never lost: the loop repeats until statusHandler still held the value read at the start
        /// of the exchange.
        /// </summary>
        internal event Action RegionLocking_DisabledMovement_Complete
        {
            // On the first subscription statusHandler is null, and Delegate.Combine(null, value)
            // returns value itself. If another thread swaps the field in the meantime,
            // CompareExchange returns that newer delegate and the loop combines again from it.
            add
            {
                Action handler = statusHandler;
                Action initHandler;
                do
                {
                    initHandler = handler;
                    Action newHandler = (Action)Delegate.Combine(initHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<Action>(ref statusHandler, newHandler, initHandler);
                } while ((object)handler != (object)initHandler);
            }

            // Delegate.Remove takes out the last occurrence of value from the invocation list. It
            // leaves the list unchanged when value was never added, and gives null once the last
            // handler is gone.
            remove
            {
                Action handler = statusHandler;
                Action initHandler;
                do
                {
                    initHandler = handler;
                    Action newHandler = (Action)Delegate.Remove(initHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<Action>(ref statusHandler, newHandler, initHandler);
                } while ((object)handler != (object)initHandler);
            }
        }
        
        /// <summary>
        /// Uses the same lock-free add and remove loop as the event above, over dataHandler.
        /// Handlers receive a byte array and a uint.
        /// </summary>
        internal event Action<byte[], uint> RegionLocking_EnableMovementChallenge1_Complete
        {
            add
            {
                Action<byte[], uint> handler = dataHandler;
                Action<byte[], uint> initHandler;
                do
                {
                    initHandler = handler;
                    Action<byte[], uint> newHandler = (Action<byte[], uint>)Delegate.Combine(initHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<Action<byte[], uint>>(ref dataHandler, newHandler, initHandler);
                } while ((object)handler != (object)initHandler);
            }

            remove
            {
                Action<byte[], uint> handler = dataHandler;
                Action<byte[], uint> initHandler;
                do
                {
                    initHandler = handler;
                    Action<byte[], uint> newHandler = (Action<byte[], uint>)Delegate.Remove(initHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<Action<byte[], uint>>(ref dataHandler, newHandler, initHandler);
                } while ((object)handler != (object)initHandler);
            }
        }
        
        /// <summary>
        /// Uses the same lock-free add and remove loop, over flagHandler. Handlers receive a single
        /// bool.
        /// </summary>
        internal event Action<bool> RegionLocking_EnableMovementChallenge2_Complete
        {
            add
            {
                Action<bool> handler = flagHandler;
                Action<bool> initHandler;
                do
                {
                    initHandler = handler;
                    Action<bool> newHandler = (Action<bool>)Delegate.Combine(initHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<Action<bool>>(ref flagHandler, newHandler, initHandler);
                } while ((object)handler != (object)initHandler);
            }

            remove
            {
                Action<bool> handler = flagHandler;
                Action<bool> initHandler;
                do
                {
                    initHandler = handler;
                    Action<bool> newHandler = (Action<bool>)Delegate.Remove(initHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<Action<bool>>(ref flagHandler, newHandler, initHandler);
                } while ((object)handler != (object)initHandler);
            }
        }

        /// <summary>
        /// Reads statusHandler twice, so a handler removed between the check and the call could leave a
        /// null delegate to invoke.
        /// </summary>
        private void RegionLocking_DisabledMovement_CompleteWrapper()
        {
            if (statusHandler != null)
                statusHandler();
        }

        /// <summary>
        /// Passes both challenge results unchanged to every handler subscribed to dataHandler, and
        /// does nothing when there are no subscribers.
        /// </summary>
        private void RegionLocking_EnableMovementChallenge1_CompleteWrapper(byte[] key_hashed, uint key_random)
        {
            if (dataHandler != null)
                dataHandler(key_hashed, key_random);
        }

        /// <summary>
        /// Passes success to every flagHandler subscriber, and does nothing when there are none.
        /// </summary>
        private void RegionLocking_EnableMovementChallenge2_CompleteWrapper(bool success)
        {
            if (flagHandler != null)
                flagHandler(success);
        }

        /// <summary>
        /// Stores and saves the list in cData first. Then it stamps a radio settings version on the
        /// current OMNI, if there is one, and on each wired pod in podInfo.
        /// </summary>
        internal void SetRadioSettings(List<BasicRadioSettings> settings)
        {
            cData.RadioSettingsList = settings;
            cData.Save();

            if (currentOmni != null)
                currentOmni.SetRadioSettingsVersionNumber(settings);

            foreach (CompletePodData pd in podInfo)
                pd.SetRadioSettingsVersionNumber(settings);
        }

        /// <summary>
        /// Updates the status only while an OMNI record exists and is USB-connected. Otherwise the
        /// call is ignored.
        /// </summary>
        internal void SetOmniUpdateStatus(DeviceUpdateStatus status)
        {
            if (currentOmni != null && currentOmni.USBConnected)
            {
                currentOmni.UpdateStatus = status;
            }
        }

        /// <summary>
        /// Looks the pod up in cData.PodList, the saved list of known pods, by exact MAC match and
        /// takes the first hit. An unknown MAC changes nothing.
        /// </summary>
        internal void SetPodUpdateStatus(string MACAddress, DeviceUpdateStatus status)
        {
            CompletePodData pd = (CompletePodData)cData.PodList.Find((x) => x.MACAddress == MACAddress);
            if (pd != null)
            { 
                pd.UpdateStatus = status;
            }
        }

        /// <summary>
        /// Overwrites ErrorState whichever way it goes. Clearing incompatibility sets OK even if
        /// some other error had been recorded.
        /// </summary>
        internal void SetOmniErrorState_Incompatibility(bool incompatible)
        {
            if (currentOmni != null && currentOmni.USBConnected)
            {
                currentOmni.ErrorState = incompatible ? OmniErrors.Incompatible : OmniErrors.OK;
            }
        }

        /// <summary>
        /// Looks up the pod by MAC in cData.PodList, as SetPodUpdateStatus does.
        /// </summary>
        internal void SetPodErrorState_Incompatibility(string MACAddress, bool incompatible)
        {
            CompletePodData pd = (CompletePodData)cData.PodList.Find((x) => x.MACAddress == MACAddress);
            if (pd != null)
            {
                // Clearing only undoes Incompatible. For example, a pod in some other error state
                // keeps it when incompatible is false, while an Incompatible pod goes back to OK.
                if (incompatible)
                    pd.ErrorState = OmniErrors.Incompatible;
                else if (pd.ErrorState == OmniErrors.Incompatible)
                    pd.ErrorState = OmniErrors.OK;
            }
        }
        #endregion

        #region Force Information Resend
        /// <summary>
        /// Fires the OMNI info event again with the current record, even if currentOmni is null.
        /// </summary>
        internal void ResendOmniInfo()
        {
            OmniInfoEventWrapper(currentOmni);
        }

        internal void ResendPodInfo()
        {            
            PodInfoEventWrapper();
        }
        #endregion
        #region Serial Port Threads
        /// <summary>
        /// The thread name is built from the port, so each port gets at most one thread. Calling
        /// again for a port that already has one does nothing.
        /// </summary>
        private void AddPodSerialThread(String ComPort)
        {
            String THREAD_NAME = CreatePodSerialThreadName(ComPort);

            if (!podThreads.ContainsKey(THREAD_NAME))
            {
                // The new thread gets podThreadMgr.SendMessage for its outgoing messages and the
                // file-logging flag. Its MessageHandler is then registered with the manager,
                // stored by name, and started.
                OmniPodSerialThread thrd = new OmniPodSerialThread(THREAD_NAME, podThreadMgr.SendMessage, clens.EnableFileDataPodSerial);
                IOmniThread th = podThreadMgr.CreateThread(thrd.ThreadName, thrd.MessageHandler);

                podThreads.Add(thrd.ThreadName, th);
                th.StartThread();
            }
        }

        /// <summary>
        /// Sends the stop message first, then drops the thread from podThreads and from the
        /// manager. A port with no thread is ignored.
        /// </summary>
        private void RemovePodSerialThread(String ComPort)
        {
            String THREAD_NAME = CreatePodSerialThreadName(ComPort);

            if (podThreads.ContainsKey(THREAD_NAME))
            {
                SendRequestWithoutFollowUp(THREAD_NAME, new OmniMessageStopThread());
                podThreads.Remove(THREAD_NAME);
                podThreadMgr.RemoveThread(THREAD_NAME);
            }
        }

        private String CreatePodSerialThreadName(String ComPort)
        {
            // For example, "COM3" becomes "OmniPodSerialThread_COM3".
            return "OmniPodSerialThread_" + ComPort;
        }

        /// <summary>
        /// Reverses CreatePodSerialThreadName. "OmniPodSerialThread_COM3" splits into two parts and
        /// returns "COM3". A name with any other number of underscores returns String.Empty.
        /// </summary>
        private String PullComPortFromThread(String threadName)
        {
            String[] vals = threadName.Split('_');
            if (vals.Length != 2)
                return String.Empty;

            return vals[1];
        }
        #endregion
        #region Generic Communication functions
        /// <summary>
        /// Sends a GenericMessage to the named thread, looking first in the main threads and then
        /// in the pod threads. Both branches send the same message with Pipe set. A name found in
        /// neither is dropped without error.
        /// </summary>
        internal void GenericMessage(String thrd, byte[] payload, byte msgType, int pipe = 0)
        {
            if (threads.Keys.Contains(thrd.ToString()))
                SendRequestWithoutFollowUp(thrd, new OmniCommon.Messages.GenericMessage(msgType, payload) {Pipe = pipe});
            else if (podThreads.Keys.Contains(thrd.ToString()))
                SendRequestWithoutFollowUp(thrd, new OmniCommon.Messages.GenericMessage(msgType, payload) { Pipe = pipe });
        }

        /// <summary>
        /// Returns copies of the main thread names, then the pod thread names, in dictionary key
        /// order.
        /// </summary>
        internal List<string> GetThreadList()
        {
            List<string> threadlist = new List<string>();
            
            foreach (String thrd in threads.Keys)
                threadlist.Add(String.Copy(thrd));
            
            foreach (string thrd in podThreads.Keys)
                threadlist.Add(String.Copy(thrd));

            return threadlist;
        }
        #endregion
        #region State Machine
        /// <summary>
        /// Pops any pending OMNI serial response before taking OmniLock. It then hands the message
        /// to the handler for the current omniState, and every OmniState has one.
        /// </summary>
        private void threadMgr_NewMessage(OmniBaseMessage msg)
        {
            PopResponseFromMessageQueue(OMNI_SERIAL_THREAD, msg);

            lock (OmniLock)
            {
                switch (omniState)
                {
                    case OmniState.Disconnected:
                        ProcessMessage_OmniDisconnected(msg);
                        break;
                    case OmniState.Initializing:
                        ProcessMessage_OmniInitializing(msg);
                        break;
                    case OmniState.Connected:
                        ProcessMessage_OmniConnected(msg);
                        break;
                    case OmniState.Error:
                        ProcessMessage_OmniError(msg);
                        break;
                    case OmniState.WaitingForReply:
                        ProcessMessage_OmniWaitingForReply(msg);
                        break;
                    case OmniState.BatteryProcessing:
                        ProcessMessage_OmniBatteryProcessing(msg);
                        break;
                    case OmniState.ChangeRaftUnivConfig:
                        ProcessMessage_OmniChangeRaftUnivConfig(msg);
                        break;
                    case OmniState.ChangeMostRaftUnivConfig:
                        ProcessMessage_OmniChangeMostRaftUnivConfig(msg);
                        break;
                    case OmniState.InitializeWireless:
                        ProcessMessage_OmniInitializeWireless(msg);
                        break;
                    case OmniState.BootLoader:
                        ProcessMessage_OmniBootLoader(msg);
                        break;
                    case OmniState.TivaDFU:
                        ProcessMessage_OmniTivaDFU(msg);
                        break;
                }
            }
        }

        /// <summary>
        /// Uses the message's own Thread name, since each wired pod has its own serial thread. The
        /// default case drops messages when podState has no handler.
        /// </summary>
        private void podThreadMgr_NewMessage(OmniBaseMessage msg)
        {
            // Message is received by PodX thread
            PopResponseFromMessageQueue(msg.Thread, msg);

            lock (OmniLock)
            {
                switch (podState)
                {
                    case PodState.Disconnected:
                        ProcessMessage_PodDisconnected(msg);
                        break;
                    case PodState.Initializing:
                        ProcessMessage_PodInitializing(msg);
                        break;
                    case PodState.Connected:
                        ProcessMessage_PodConnected(msg);
                        break;
                    case PodState.PodAssignment:
                        ProcessMessage_PodAssignment(msg);
                        break;
                    case PodState.BatteryProcessing:
                        ProcessMessage_PodBatteryProcessing(msg);
                        break;
                    case PodState.ChangeRaftUnivConfig:
                        ProcessMessage_PodChangeRaftUnivConfig(msg);
                        break;
                    case PodState.ChangeMostRaftUnivConfig:
                        ProcessMessage_PodChangeMostRaftUnivConfig(msg);
                        break;
                    case PodState.BootLoaderStart:
                        ProcessMessage_PodBootLoaderStart(msg);
                        break;
                    case PodState.BootLoaderData:
                        ProcessMessage_PodBootLoaderData(msg);
                        break;
                    case PodState.BootLoaderEnd:
                        ProcessMessage_PodBootLoaderEnd(msg);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
        #region Connect / Disconnected
        /// <summary>
        /// Brings podInfo and ComPortsToCheck in line with the detected ports. Example: pods on
        /// COM3 and COM4, detected {COM4, COM5}. The COM3 pod and its thread are removed, COM5 is
        /// queued, and COM4 is skipped because a pod already owns it.
        /// </summary>
        private void CheckComPorts(List<String> detectedComPorts, bool clearComPortsPrior = true)
        {
            if (clearComPortsPrior)
                ComPortsToCheck.Clear();

            // Checking if pods disconnected
            List<String> disconnectedPorts = new List<string>();
            // Ports are collected before any are removed, because removing from podInfo inside
            // this foreach would throw InvalidOperationException for a changed collection.
            foreach (CompletePodData cpd in podInfo)
                if (!detectedComPorts.Contains(cpd.ComPort))
                    disconnectedPorts.Add(cpd.ComPort);

            foreach (String ComPort in disconnectedPorts)
            {
                // Each lost port is logged, its serial thread is stopped, and every podInfo entry
                // on that port is removed.
                WriteToFile_IOI_Message("Pod disconnected (wired), ComPort: " + ComPort);

                RemovePodSerialThread(ComPort);
                podInfo.RemoveAll((x) => x.ComPort == ComPort);
            }

            // Cleaning up ports that were removed
            disconnectedPorts.Clear();
            // Uses the same collect-then-remove pattern, dropping queued ports that are no longer
            // detected.
            foreach (String ComPort in ComPortsToCheck)
                if (!detectedComPorts.Contains(ComPort))
                    disconnectedPorts.Add(ComPort);

            foreach (String ComPort in disconnectedPorts)
                ComPortsToCheck.Remove(ComPort);

            // ComPortsToCheck is never cleared if channels connected while other updates are running
            foreach (String ComPort in detectedComPorts)
            {
                // A detected port with no pod record is queued once. The Contains check keeps
                // duplicates out when the list was not cleared first.
                CompletePodData cpd = podInfo.Find((x) => x.ComPort == ComPort);
                if (cpd == null && !ComPortsToCheck.Contains(ComPort))
                    ComPortsToCheck.Add(ComPort);
            }
        }

        /// <summary>
        /// No detected ports means every wired pod is gone. Otherwise the check queue is rebuilt
        /// from scratch and discovery restarts at its head.
        /// </summary>
        private void PodConnDisconn_Standard(List<String> detectedComPorts)
        {
            if (detectedComPorts.Count == 0)
            {
                WriteToFile_IOI_Message("Pods disconnected (wired), all");
                ChangeState_Pod(PodState.Disconnected);
            }
            else
            {
                CheckComPorts(detectedComPorts, true);
                StartInitialization();
            }
        }

        /// <summary>
        /// Takes the port at the head of ComPortsToCheck and either records it as a failed pod
        /// entry or starts a serial thread for it. For failed ports it removes the head and calls
        /// itself for the next port. When the list is empty it settles podState and reports the pod
        /// data.
        /// </summary>
        private void StartInitialization()
        {
            if (ComPortsToCheck.Count == 0)
            {
                // With no ports left and no pods recorded, podState goes to Disconnected. The
                // guard skips the change when it is already Disconnected.
                if (podInfo.Count == 0)
                {
                    if (podState != PodState.Disconnected)
                        ChangeState_Pod(PodState.Disconnected);
                }
                else
                {
                    // All ports have been gone through at this point
                    bool anyPodOk = false;
                    foreach (CompletePodData pd in podInfo)
                    {
                        if (pd.ErrorState == OmniErrors.OK)
                        {
                            anyPodOk = true;
                            break;
                        }
                    }

                    // If at least one pod is OK and the OMNI is active, pods are assigned. If the
                    // OMNI is not active, or no pod is OK, podState just becomes Connected.
                    if (anyPodOk)
                    {
                        switch (omniState)
                        {
                            case OmniState.Disconnected:
                            case OmniState.Initializing:
                            case OmniState.BootLoader:
                            case OmniState.TivaDFU:
                            case OmniState.Error:
                                if (podState != PodState.Connected)
                                    ChangeState_Pod(PodState.Connected);
                                break;
                            case OmniState.Connected:
                            case OmniState.WaitingForReply:
                            case OmniState.BatteryProcessing:
                            case OmniState.ChangeRaftUnivConfig:
                            case OmniState.ChangeMostRaftUnivConfig:
                            case OmniState.InitializeWireless:
                                AssignPods_Unlock();
                                break;
                        }
                    }
                    else
                    {
                        if (podState != PodState.Connected)
                            ChangeState_Pod(PodState.Connected);
                    }
                }

                PodInfoEventWrapper();
            }
            else
            {
                // A queue entry of exactly "Error" is recorded as a pod whose port could not be
                // detected, and is then removed before moving on.
                if (ComPortsToCheck[0] == "Error")
                {
                    podInfo.Add(CompletePodData.GetPodData_FailedDetectComPort(Unknown));

                    PodInfoEventWrapper();

                    ComPortsToCheck.RemoveAt(0);
                    StartInitialization();
                }
                else
                {
                    // Opens the port briefly to ask whether the pod is in bootloader mode. The
                    // finally block closes the port even when the query throws, and the exception
                    // still reaches the catch below.
                    bool stuckInBootloader = false;
                    try
                    {
                        // Required on first attempt
                        Thread.Sleep(100);

                        PodUSBComms temp = new PodUSBComms();
                        temp.Open(ComPortsToCheck[0]);
                        try
                        {
                            stuckInBootloader = temp.IsBootloaderMode();
                        }
                        finally
                        {
                            temp.Close();
                        }
                    }
                    catch
                    {
                        // 160126, taken from OmniInterface when reconnecting to device after it resets back to bootloader
                        if (FirstTimeTestingBL)
                        {
                            FirstTimeTestingBL = false;
                            StartInitialization();
                            return;
                        }

                        podInfo.Add(CompletePodData.GetPodData_FailedOpenComPort(ComPortsToCheck[0], Unknown));

                        PodInfoEventWrapper();

                        ComPortsToCheck.RemoveAt(0);

                        FirstTimeTestingBL = true;
                        StartInitialization();
                        return;
                    }
                    // Resetting after a successful probe gives the next port its own single retry.
                    FirstTimeTestingBL = true;

                    // A pod stuck in bootloader mode is recorded with MinVersion and skipped, so
                    // no serial thread is started for it.
                    if (stuckInBootloader)
                    {
                        podInfo.Add(CompletePodData.GetPodData_StuckInBootloader(ComPortsToCheck[0], MinVersion));

                        PodInfoEventWrapper();

                        ComPortsToCheck.RemoveAt(0);
                        StartInitialization();
                    }
                    else
                    {
                        // Here the recursion stops. The port stays at the head of ComPortsToCheck
                        // while its serial thread is started and asked to open at OMNI_BAUD_RATE.
                        if (podState != PodState.Initializing)
                            ChangeState_Pod(PodState.Initializing);

                        AddPodSerialThread(ComPortsToCheck[0]);
                        SendRequestWithoutFollowUp(CreatePodSerialThreadName(ComPortsToCheck[0]), new OmniPodStartSerialPortMessage(ComPortsToCheck[0], OMNI_BAUD_RATE));
                    }
                }
            }
        }

        /// <summary>
        /// Handles ports connecting or disconnecting while pods are initializing. An empty
        /// detection list sends podState straight to Disconnected.
        /// </summary>
        private void PodConnDisconn_Init(List<String> detectedComPorts)
        {
            if (detectedComPorts.Count == 0)
                ChangeState_Pod(PodState.Disconnected);
            else
            {
                // Used for TestOmniConnect(), when devices were reconnected during the initialization phase
                if (ComPortsToCheck.Count == 0)
                {
                    // With nothing queued, this behaves like a fresh start. The clear inside
                    // CheckComPorts has no effect on an empty list.
                    CheckComPorts(detectedComPorts);
                    StartInitialization();
                }
                else
                {
                    bool sendCheckForPod = false;
                    // Removes thread from error handling if port ardiuno disconnected then reconnect at the same port
                    if (!detectedComPorts.Contains(ComPortsToCheck[0]))
                    {
                        RemoveThreadFromErrorHandling(CreatePodSerialThreadName(ComPortsToCheck[0]));

                        // 160229 - Sometimes when the OMNI device was connected quickly after the pod device, the Pod would think it was still in
                        //          bootloader mode.  This is due to the Pod checking for the bootloader signal again before the actual firmware
                        //          code had a chance to effectively rest and run properly.
                        sendCheckForPod = true;                        
                    }

                    // Runs without clearing, so existing queue order is kept. Vanished ports are
                    // dropped and new ones are added at the end.
                    CheckComPorts(detectedComPorts, false);

                    if (ComPortsToCheck.Count == 0)
                    {
                        switch (omniState)
                        {
                            case OmniState.Disconnected:
                            case OmniState.Initializing:
                            case OmniState.BootLoader:
                            case OmniState.TivaDFU:
                            case OmniState.Error:
                                // Unlike StartInitialization, this sets Connected without checking
                                // whether podState already holds it.
                                ChangeState_Pod(PodState.Connected);
                                break;

                            case OmniState.Connected:
                            case OmniState.WaitingForReply:
                            case OmniState.BatteryProcessing:
                            case OmniState.ChangeRaftUnivConfig:
                            case OmniState.ChangeMostRaftUnivConfig:
                            case OmniState.InitializeWireless:
                                AssignPods_Unlock();
                                break;
                        }
                    }
                    else if (sendCheckForPod) // Removes thread from error handling if port arduino disconnected then reconnect at the same port
                    {
                        AddPodSerialThread(ComPortsToCheck[0]);
                        SendRequestWithoutFollowUp(CreatePodSerialThreadName(ComPortsToCheck[0]), new OmniPodStartSerialPortMessage(ComPortsToCheck[0], OMNI_BAUD_RATE));
                    }
                }
            }
        }
        #endregion
    }
}
