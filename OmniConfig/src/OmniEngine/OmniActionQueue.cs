/*
 * Keeps pending commands for an Omni device in one list in the order they were added, and hands
 * them out one at a time by priority. Each Add method wraps its arguments in an OmniAction through
 * a matching static factory, appends it, and can log a timestamped line. GetNextAction checks the
 * list against the high, medium and low type lists in that order and removes what it returns, so a
 * caller drains the queue by calling it until it returns null. OmniAction is a flat record:
 * ActionType says which payload fields its factory filled in, and the other fields keep their
 * defaults.
 */
namespace OmniEngine
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using OmniCommon;
    using OmniCommon.Messages;

    /// <summary>
    /// Actions is a plain List&lt;T&gt; with no locking around it; the only lock in the class
    /// surrounds the log append in WriteToFile.
    /// </summary>
    internal class OmniActionQueue
    {
        //  Logging
        private bool outputToFile = false;
        /// <summary>
        /// Fixed path that WriteToFile appends to. The same constant is also the object WriteToFile
        /// locks on.
        /// </summary>
        private const string fileName_log = @"C:\Temp\data_omni_queue.txt";

        //  State Mappings -- mapping state to if any have been entered
        private static List<OmniActionType> HighPriorityStates = new List<OmniActionType>()
        {
            OmniActionType.DisableMovement,
            OmniActionType.EnableChallenge1,
            OmniActionType.EnableChallenge2,
        };
        /// <summary>
        /// Second tier. GetNextAction looks here only when no DisableMovement or challenge action
        /// is queued. It then takes the earliest-added match, whatever its type, so the types
        /// inside one tier have no order among themselves. High-tier types preempt these even when
        /// they were added later.
        /// </summary>
        private static List<OmniActionType> MediumPriorityStates = new List<OmniActionType>()
        {
            OmniActionType.UpdateRadio,
            OmniActionType.UpdateTiva,
            OmniActionType.ChangeRaftUnivConfiguration,
            OmniActionType.ChangeMostRaftUnivConfiguration,
            OmniActionType.ChangeBluetooth,
            OmniActionType.ChangeGameMode,
            OmniActionType.ChangeForwardOnlyMode,
            OmniActionType.SetStreamingMotionData,
            OmniActionType.SetStreamingRawData,
            OmniActionType.FCCTestEnable,
            OmniActionType.FCCTestMode,
            OmniActionType.SetSensitivity
        };
        /// <summary>
        /// Last tier, picked only when nothing from the two tiers above is queued. Unlike the other
        /// tiers, taking one of these removes every queued action of the same type, so repeated
        /// requests collapse into a single run.
        /// </summary>
        private static List<OmniActionType> LowPriorityStates = new List<OmniActionType>()
        {
            OmniActionType.CheckBattery,
            OmniActionType.ProcessWirelessResponses,
            OmniActionType.StartWirelessDetection
        };

        //  Actions
        List<OmniAction> Actions = new List<OmniAction>();

        /// <summary>
        /// Logging stays off.
        /// </summary>
        internal OmniActionQueue()
        {
        }

        /// <summary>
        /// Passing true makes every Add, every action GetNextAction returns and every non-empty
        /// Clear append a line to the log file.
        /// </summary>
        internal OmniActionQueue(bool logActions)
        {
            outputToFile = logActions;
            return;
        }

        /// <summary>
        /// Several of these can pile up. GetNextAction later returns one of them and discards the
        /// rest in the same call.
        /// </summary>
        internal void AddCheckBattery()
        {
            Actions.Add(OmniAction.CheckBatteryAction());
            WriteToFile("Adding CheckBattery");
            return;
        }

        /// <summary>
        /// Low tier, so it waits behind any queued high- or medium-tier action, even one added
        /// after it.
        /// </summary>
        internal void AddStartWirelessDetectionAction()
        {
            Actions.Add(OmniAction.StartWirelessDetectionAction());
            WriteToFile("Adding StartWirelessDetectionAction");
            return;
        }

        internal void AddProcessWirelessResponses()
        {
            Actions.Add(OmniAction.ProcessWirelessResponsesAction());
            WriteToFile("Adding ProcessWirelessResponses");
            return;
        }

        /// <summary>
        /// Path overload: the action carries fileName and leaves Firmware at its empty-array
        /// default. The byte[] overload below does the reverse.
        /// </summary>
        internal void AddUpdateRadio(string fileName, RadioNumber radio)
        {
            Actions.Add(OmniAction.UpgradeRadioAction(fileName, radio));

            WriteToFile(string.Format("Adding UpdateRadio, file: {0}, radio: {1}", fileName, radio.ToString()));
            return;
        }

        /// <summary>
        /// The log line shows fixed text in place of a file name, since only bytes are held.
        /// </summary>
        internal void AddUpdateRadio(byte[] firmware, RadioNumber radio)
        {
            Actions.Add(OmniAction.UpgradeRadioAction(firmware, radio));

            WriteToFile(string.Format("Adding UpdateRadio, file: {0}, radio: {1}", "raw file pulled from server", radio.ToString()));
            return;
        }

        /// <summary>
        /// Same split as the radio overloads: FileName is set here and Firmware is left empty.
        /// </summary>
        internal void AddUpdateTiva(string fileName)
        {
            Actions.Add(OmniAction.UpgradeTivaAction(fileName));

            WriteToFile(string.Format("Adding UpdateTiva, file: {0}", fileName));
            return;
        }

        internal void AddUpdateTiva(byte[] firmware)
        {
            Actions.Add(OmniAction.UpgradeTivaAction(firmware));

            WriteToFile(string.Format("Adding UpdateTiva, file: {0}", "raw file pulled from server"));
            return;
        }

        /// <summary>
        /// All eight single-field RaftUniv adders produce the same ChangeRaftUnivConfiguration
        /// type. They share the medium tier and run one per GetNextAction call in the order added;
        /// a new change to a field does not replace an earlier pending change to that field.
        /// </summary>
        internal void AddChangeRaftUniv_OmniChannel(int channelNumber, RadioNumber radio)
        {
            Actions.Add(OmniAction.ChangeRaftUnivConfigurationAction_OmniChannel(channelNumber, radio));

            // The radio argument goes into the action but is not written to this log line.
            WriteToFile(string.Format("Adding ChangeRaftUniv_OmniChannel, chNum: {0}", channelNumber));
            return;
        }

        internal void AddChangeRaftUniv_TimeSlotPeriod(int timeSlotPeriod, RadioNumber radio)
        {
            Actions.Add(OmniAction.ChangeRaftUnivConfigurationAction_TimeSlotPeriod(timeSlotPeriod, radio));

            WriteToFile(string.Format("Adding ChangeRaftUniv_TimeSlotPeriod, TSP: {0}", timeSlotPeriod));
            return;
        }

        internal void AddChangeRaftUniv_TimeSlotPerChannel(int timeSlotPerChannel, RadioNumber radio)
        {
            Actions.Add(OmniAction.ChangeRaftUnivConfigurationAction_TimeSlotPerChannel(timeSlotPerChannel, radio));

            WriteToFile(string.Format("Adding ChangeRaftUniv_TimeSlotPerChannel, TSPC: {0}", timeSlotPerChannel));
            return;
        }

        internal void AddChangeRaftUniv_MaxReTransmit(int maxReTransmit, RadioNumber radio)
        {
            Actions.Add(OmniAction.ChangeRaftUnivConfigurationAction_MaxReTransmit(maxReTransmit, radio));

            WriteToFile(string.Format("Adding ChangeRaftUniv_MaxReTransmit, MRT: {0}", maxReTransmit));
            return;
        }

        internal void AddChangeRaftUniv_DeviceChannelSelectionPolicy(nrf_raft_device_channel_selection_policy_t deviceChannelSelectionPolicy, RadioNumber radio)
        {
            Actions.Add(OmniAction.ChangeRaftUnivConfigurationAction_DeviceChannelSelectionPolicy(deviceChannelSelectionPolicy, radio));

            WriteToFile(string.Format("Adding ChangeRaftUniv_DeviceChannelSelectionPolicy, DCSP: {0}", deviceChannelSelectionPolicy.ToString()));
            return;
        }

        internal void AddChangeRaftUniv_OutputPower(nrf_raft_tx_power_t outputPower, RadioNumber radio)
        {
            Actions.Add(OmniAction.ChangeRaftUnivConfigurationAction_OutputPower(outputPower, radio));

            WriteToFile(string.Format("Adding ChangeRaftUniv_OutputPower, OP: {0}", outputPower.ToString()));
            return;
        }

        internal void AddChangeRaftUniv_DataRate(nrf_raft_datarate_t dataRate, RadioNumber radio)
        {
            Actions.Add(OmniAction.ChangeRaftUnivConfigurationAction_DataRate(dataRate, radio));

            WriteToFile(string.Format("Adding ChangeRaftUniv_DataRate, DR: {0}", dataRate.ToString()));
            return;
        }

        internal void AddChangeRaftUniv_SyncLife(int syncLife, RadioNumber radio)
        {
            Actions.Add(OmniAction.ChangeRaftUnivConfigurationAction_SyncLife(syncLife, radio));

            WriteToFile(string.Format("Adding ChangeRaftUniv_SyncLife, SL: {0}", syncLife));
            return;
        }

        /// <summary>
        /// Unlike the single-field adders, this queues the separate ChangeMostRaftUnivConfiguration
        /// type carrying the whole change object.
        /// </summary>
        internal void AddChangeRaftUniv_Most(RaftUnivProtocolConfigurationChangeMost change, RadioNumber radio)
        {
            Actions.Add(OmniAction.ChangeRaftUnivConfigurationAction_Most(change, radio));

            // The format arguments are evaluated even when logging is off. A null change therefore
            // throws here, after the action has already been appended.
            string message = string.Format("Adding ChangeRaftUniv_Most, TSP: {0}, TSPC: {1}, MRT: {2}, DCSP: {3}, DR: {4}, SL: {5}",
                                           change.TimeSlotPeriod, change.TimeSlotPerChannel, change.MaxReTransmit,
                                           change.DeviceChannelSelectionPolicy.ToString(), change.DataRate, change.SyncLife);
            WriteToFile(message);
            return;
        }

        internal void AddChangeBluetooth(BluetoothState state)
        {
            Actions.Add(OmniAction.ChangeBluetooth(state));
            WriteToFile(string.Format("Adding ChangeBluetooth, state: {0}", state.ToString()));
            return;
        }

        internal void AddChangeGameMode(OmniModeList gameMode)
        {
            Actions.Add(OmniAction.ChangeGameMode(gameMode));
            WriteToFile(string.Format("Adding ChangeGameMode, mode: {0}", gameMode.ToString()));
            return;
        }

        internal void AddChangeForwardOnlyMode(bool enable)
        {
            Actions.Add(OmniAction.ChangeForwardOnlyMode(enable));
            WriteToFile(string.Format("Adding ChangeForwardOnlyMode, enable: {0}", (enable ? "true" : "false")));
            return;
        }

        internal void AddSetStreamingMotionData(MotionDataSelection selection)
        {
            Actions.Add(OmniAction.SetStreamingMotionData(selection));
            WriteToFile(string.Format("Adding SetStreamingMotionData, mode: {0}", selection.ToString()));
            return;
        }

        internal void AddSetStreamingRawData(RawDataSelection selection)
        {
            Actions.Add(OmniAction.SetStreamingRawData(selection));
            WriteToFile(string.Format("Adding SetStreamingRawData, mode: {0}", selection.ToString()));
            return;
        }

        internal void AddFCCTestEnable()
        {
            Actions.Add(OmniAction.FCCTestEnable());
            WriteToFile("Adding FCCTestEnable");
            return;
        }

        internal void AddFCCTestMode(FCCTestModeSettings mode)
        {
            Actions.Add(OmniAction.FCCTestMode(mode));
            WriteToFile(string.Format("Adding FCCTestMode, mode: {0}", mode.ToString()));
            return;
        }

        internal void AddSetSensitivity(float sensitivity)
        {
            Actions.Add(OmniAction.SetSensitivity(sensitivity));
            WriteToFile(string.Format("Adding SetSensitivity, value: {0}", sensitivity));
            return;
        }

        /// <summary>
        /// DisableMovement and the two challenge steps are the only high-tier types. Whichever of
        /// them was added first is returned before anything else in the queue.
        /// </summary>
        internal void AddDisableMovement()
        {
            Actions.Add(OmniAction.DisableMovement());
            WriteToFile("Adding DisableMovement");
            return;
        }

        internal void AddEnableChallenge1(uint value)
        {
            Actions.Add(OmniAction.EnableChallenge1(value));
            WriteToFile(string.Format("Adding EnableChallenge1, value: {0}", value));
            return;
        }

        /// <summary>
        /// Only the call is logged, not the bytes.
        /// </summary>
        internal void AddEnableChallenge2(byte[] value)
        {
            Actions.Add(OmniAction.EnableChallenge2(value));
            WriteToFile("Adding EnableChallenge2");
            return;
        }

        /// <summary>
        /// Returns null when the queue is empty or when no queued type is in any tier. Example:
        /// with [CheckBattery, UpdateTiva, CheckBattery, DisableMovement] queued, the calls return
        /// DisableMovement, then UpdateTiva, then one CheckBattery that also removes the other. The
        /// fourth call finds the list empty and returns null.
        /// </summary>
        internal OmniAction GetNextAction()
        {
            if (Actions.Count == 0)
                return null;

            OmniAction nextAction;
            nextAction = this.GetFirstAction(HighPriorityStates);
            if (nextAction != null)
            {
                // Removes only the instance just found; other queued high-tier actions wait for
                // later calls.
                Actions.Remove(nextAction);
                WriteToFile(string.Format("Starting Action {0}", nextAction.ActionType));
                return nextAction;
            }

            nextAction = this.GetFirstAction(MediumPriorityStates);
            if (nextAction != null)
            {
                // Every type in MediumPriorityStates has a case here, so each medium-tier action
                // found is removed. A type added to that list without a matching case would be
                // returned but stay queued, and would come back on every later call.
                switch (nextAction.ActionType)
                {
                    case OmniActionType.UpdateRadio:
                    case OmniActionType.UpdateTiva:
                    case OmniActionType.ChangeRaftUnivConfiguration:
                    case OmniActionType.ChangeMostRaftUnivConfiguration:
                    case OmniActionType.ChangeBluetooth:
                    case OmniActionType.ChangeGameMode:
                    case OmniActionType.ChangeForwardOnlyMode:
                    case OmniActionType.SetStreamingMotionData:
                    case OmniActionType.SetStreamingRawData:
                    case OmniActionType.FCCTestEnable:
                    case OmniActionType.FCCTestMode:
                    case OmniActionType.SetSensitivity:
                        Actions.Remove(nextAction);
                        break;
                }

                WriteToFile(string.Format("Starting Action {0}", nextAction.ActionType));
                return nextAction;
            }

            nextAction = this.GetFirstAction(LowPriorityStates);
            if (nextAction != null)
            {
                // Drops the returned action and every other queued action of its type; nextAction
                // is still returned.
                Actions.RemoveAll(it => it.ActionType == nextAction.ActionType);

                WriteToFile(string.Format("Starting Action {0}", nextAction.ActionType));
                return nextAction;
            }

            // Reached only when the list holds types that appear in none of the three tiers.
            return null;
        }

        /// <summary>
        /// Scans Actions in the order they were added and returns the first whose type is in
        /// states. Returns null for null or empty states or when nothing matches. It removes
        /// nothing; GetNextAction does that.
        /// </summary>
        private OmniAction GetFirstAction(List<OmniActionType> states)
        {
            if (states == null)
                return null;

            if (states.Count == 0)
                return null;

            foreach (var action in Actions)
            {
                if (states.Contains(action.ActionType))
                    return action;
            }

            return null;
        }

        /// <summary>
        /// The log line is written only if something was queued, so clearing an empty queue leaves
        /// no trace in the file.
        /// </summary>
        internal void Clear()
        {
            if (Actions.Count > 0)
                WriteToFile("Clearing Queue");

            // Runs after the log write. If the write throws, the queue is left intact.
            Actions.Clear();
            return;
        }

        /// <summary>
        /// Example stamp: a moment 7 ms past the second prints the default DateTime text followed
        /// by "(007 ms)", because of the D3 format.
        /// </summary>
        private void WriteToFile(string message)
        {
            if (outputToFile)
            {
                DateTime now = DateTime.Now;
                string output = string.Format("{0} ({1:D3} ms) - {2}", now.ToString(), now.Millisecond, message);

                // A const string literal is interned, so this is one lock object shared by every
                // OmniActionQueue instance in the process, and it serializes their appends.
                lock (fileName_log)
                {
                    // File.AppendText creates the file if it is missing. Nothing here catches I/O
                    // exceptions, so a failed open propagates out of an Add method after its
                    // action was appended, or out of GetNextAction after the removal.
                    using (StreamWriter w = File.AppendText(fileName_log))
                    {
                        w.WriteLine(output);
                        w.Flush();
                    }
                }
            }

            return;
        }

    }

    /// <summary>
    /// Payload holder for one queued command. Each static factory creates a fresh instance, sets
    /// ActionType and only the fields that type uses, and leaves the rest at the defaults below.
    /// </summary>
    internal class OmniAction : IAction
    {
        /// <summary>
        /// Has no initializer, but every factory in this class sets it. The queue tiers match on
        /// this field alone.
        /// </summary>
        internal OmniActionType ActionType;
        internal string FileName = string.Empty;
        internal RadioNumber Radio = RadioNumber.RadioSingle;
        /// <summary>
        /// Set only by the single-field RaftUniv factories. The combined factory fills
        /// RaftConfigurationMost instead.
        /// </summary>
        internal RaftUnivProtocolConfigurationChange RaftUnivConfiguration = null;
        internal RaftUnivProtocolConfigurationChangeMost RaftConfigurationMost = null;
        internal BluetoothState BTState = BluetoothState.ShutDown;
        internal OmniModeList GameMode = OmniModeList.Wireless;
        internal MotionDataSelection MotionSelection = null;
        internal RawDataSelection RawSelection = null;
        internal FCCTestModeSettings FCCMode = null;
        /// <summary>
        /// Empty array rather than null by default, so an upgrade built from a path still has a
        /// non-null Firmware.
        /// </summary>
        internal byte[] Firmware = new byte[0];
        /// <summary>
        /// Keeps 1.0f for every type except SetSensitivity.
        /// </summary>
        internal float Senstivity = 1.0f;
        internal bool Enable = false;
        /// <summary>
        /// Set only by EnableChallenge1. KeyHashed below is set only by EnableChallenge2.
        /// </summary>
        internal uint KeyRandom = 0;
        internal byte[] KeyHashed = new byte[0];

        internal static OmniAction CheckBatteryAction()
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.CheckBattery;
            return input;
        }

        internal static OmniAction StartWirelessDetectionAction()
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.StartWirelessDetection;
            return input;
        }

        internal static OmniAction ProcessWirelessResponsesAction()
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ProcessWirelessResponses;
            return input;
        }

        internal static OmniAction UpgradeRadioAction(string fileName, RadioNumber radio)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.UpdateRadio;
            input.FileName = fileName;
            input.Radio = radio;
            return input;
        }

        internal static OmniAction UpgradeRadioAction(byte[] firmware, RadioNumber radio)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.UpdateRadio;
            input.Firmware = firmware;
            input.Radio = radio;
            return input;
        }

        internal static OmniAction UpgradeTivaAction(string fileName)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.UpdateTiva;
            input.FileName = fileName;
            return input;
        }

        internal static OmniAction UpgradeTivaAction(byte[] firmware)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.UpdateTiva;
            input.Firmware = firmware;
            return input;
        }

        internal static OmniAction ChangeRaftUnivConfigurationAction_OmniChannel(int omniChannel, RadioNumber radio)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeRaftUnivConfiguration;
            // UpdateType names the single field being changed. Integer settings go in Value, while
            // the policy, power and data-rate factories below fill their own typed properties
            // instead.
            input.RaftUnivConfiguration = new RaftUnivProtocolConfigurationChange() { UpdateType = RaftUnivProtocolConfigFields.OmniSelection, Value = omniChannel };
            input.Radio = radio;
            return input;
        }

        internal static OmniAction ChangeRaftUnivConfigurationAction_TimeSlotPeriod(int timeSlotPeriod, RadioNumber radio)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeRaftUnivConfiguration;
            input.RaftUnivConfiguration = new RaftUnivProtocolConfigurationChange() { UpdateType = RaftUnivProtocolConfigFields.TimeSlotPeriod, Value = timeSlotPeriod };
            input.Radio = radio;
            return input;
        }

        internal static OmniAction ChangeRaftUnivConfigurationAction_TimeSlotPerChannel(int timeSlotPerChannel, RadioNumber radio)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeRaftUnivConfiguration;
            input.RaftUnivConfiguration = new RaftUnivProtocolConfigurationChange() { UpdateType = RaftUnivProtocolConfigFields.TimeSlotPerChannel, Value = timeSlotPerChannel };
            input.Radio = radio;
            return input;
        }

        internal static OmniAction ChangeRaftUnivConfigurationAction_MaxReTransmit(int maxReTransmit, RadioNumber radio)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeRaftUnivConfiguration;
            input.RaftUnivConfiguration = new RaftUnivProtocolConfigurationChange() { UpdateType = RaftUnivProtocolConfigFields.MaxReTransmit, Value = maxReTransmit };
            input.Radio = radio;
            return input;
        }

        internal static OmniAction ChangeRaftUnivConfigurationAction_DeviceChannelSelectionPolicy(nrf_raft_device_channel_selection_policy_t deviceChannelSelectionPolicy, RadioNumber radio)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeRaftUnivConfiguration;
            input.RaftUnivConfiguration = new RaftUnivProtocolConfigurationChange() { UpdateType = RaftUnivProtocolConfigFields.DeviceChannelSelectionPolicy, DeviceChannelSelectionPolicy = deviceChannelSelectionPolicy };
            input.Radio = radio;
            return input;
        }

        internal static OmniAction ChangeRaftUnivConfigurationAction_OutputPower(nrf_raft_tx_power_t outputPower, RadioNumber radio)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeRaftUnivConfiguration;
            input.RaftUnivConfiguration = new RaftUnivProtocolConfigurationChange() { UpdateType = RaftUnivProtocolConfigFields.OutputPower, OutputPower = outputPower };
            input.Radio = radio;
            return input;
        }

        internal static OmniAction ChangeRaftUnivConfigurationAction_DataRate(nrf_raft_datarate_t dataRate, RadioNumber radio)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeRaftUnivConfiguration;
            input.RaftUnivConfiguration = new RaftUnivProtocolConfigurationChange() { UpdateType = RaftUnivProtocolConfigFields.DataRate, DataRate = dataRate };
            input.Radio = radio;
            return input;
        }

        internal static OmniAction ChangeRaftUnivConfigurationAction_SyncLife(int syncLife, RadioNumber radio)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeRaftUnivConfiguration;
            input.RaftUnivConfiguration = new RaftUnivProtocolConfigurationChange() { UpdateType = RaftUnivProtocolConfigFields.SyncLife, Value = syncLife };
            input.Radio = radio;
            return input;
        }

        /// <summary>
        /// Stores change as given under the distinct ChangeMostRaftUnivConfiguration type, leaving
        /// RaftUnivConfiguration null.
        /// </summary>
        internal static OmniAction ChangeRaftUnivConfigurationAction_Most(RaftUnivProtocolConfigurationChangeMost change, RadioNumber radio)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeMostRaftUnivConfiguration;
            input.RaftConfigurationMost = change;
            input.Radio = radio;
            return input;
        }

        internal static OmniAction ChangeBluetooth(BluetoothState state)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeBluetooth;
            input.BTState = state;
            return input;
        }

        internal static OmniAction ChangeGameMode(OmniModeList gameMode)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeGameMode;
            input.GameMode = gameMode;
            return input;
        }

        internal static OmniAction ChangeForwardOnlyMode(bool enable)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.ChangeForwardOnlyMode;
            input.Enable = enable;
            return input;
        }

        internal static OmniAction SetStreamingMotionData(MotionDataSelection selection)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.SetStreamingMotionData;
            input.MotionSelection = selection;
            return input;
        }

        internal static OmniAction SetStreamingRawData(RawDataSelection selection)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.SetStreamingRawData;
            input.RawSelection = selection;
            return input;
        }

        internal static OmniAction FCCTestEnable()
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.FCCTestEnable;
            return input;
        }

        internal static OmniAction FCCTestMode(FCCTestModeSettings mode)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.FCCTestMode;
            input.FCCMode = mode;
            return input;
        }

        internal static OmniAction SetSensitivity(float sensitivity)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.SetSensitivity;
            input.Senstivity = sensitivity;
            return input;
        }

        internal static OmniAction DisableMovement()
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.DisableMovement;
            return input;
        }

        internal static OmniAction EnableChallenge1(uint value)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.EnableChallenge1;
            input.KeyRandom = value;
            return input;
        }

        internal static OmniAction EnableChallenge2(byte[] value)
        {
            OmniAction input = new OmniAction();
            input.ActionType = OmniActionType.EnableChallenge2;
            input.KeyHashed = value;
            return input;
        }
    }
}
