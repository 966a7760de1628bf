/*
 * Queues pending commands for pod radios and releases them one at a time in three priority tiers,
 * the same way as the Omni queue except at the top tier. Add methods build PodAction objects
 * through PodAction's static factories, append them and can log a line. GetNextAction takes the
 * oldest match from the highest tier that has any queued action and removes what it returns.
 * Connect/disconnect requests are reduced to the newest one, and battery checks collapse to a
 * single run.
 */
namespace OmniEngine
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using OmniCommon;
    using OmniCommon.Messages;

    internal class PodActionQueue
    {
        //  Logging
        private bool outputToFile = false;
        /// <summary>
        /// Separate from the Omni queue's log file; also the lock object in WriteToFile.
        /// </summary>
        private const string fileName_log = @"C:\Temp\data_pod_queue.txt";

        //  State Mappings -- mapping state to if any have been entered
        private static List<PodActionType> HighPriorityStates = new List<PodActionType>() 
        {
            PodActionType.Conn_Disconn
        };

        /// <summary>
        /// Taken only when no Conn_Disconn is queued. Within this tier the earliest-added action
        /// wins, whatever its type.
        /// </summary>
        private static List<PodActionType> MediumPriorityStates = new List<PodActionType>() 
        {
            PodActionType.UpdateRadio,
            PodActionType.PodAssign,  
            PodActionType.ChangeRaftUnivConfiguration,
            PodActionType.ChangeMostRaftUnivConfiguration
        };
        private static List<PodActionType> LowPriorityStates = new List<PodActionType>() 
        {
            PodActionType.CheckBattery
        };

        //  Actions
        List<PodAction> Actions = new List<PodAction>();

        internal PodActionQueue()
        {
        }

        internal PodActionQueue(bool logActions)
        {
            outputToFile = logActions;
            return;
        }

        /// <summary>
        /// Each call queues a separate request, but GetNextAction later keeps only the last one
        /// added, so only that request's ports list reaches the caller.
        /// </summary>
        internal void AddConnectOrDisconnect(List<string> ports)
        {
            Actions.Add(PodAction.ConnectOrDisconnectAction(ports));
            WriteToFile("Adding ConnectOrDisconnect");
            return;
        }

        internal void AddCheckBattery()
        {
            Actions.Add(PodAction.CheckBatteryAction());
            WriteToFile("Adding CheckBattery");
            return;
        }

        internal void AddUpdateRadio(string fileName, string comPort)
        {
            Actions.Add(PodAction.UpgradeRadioAction(fileName, comPort));
            WriteToFile(string.Format("Adding UpdateRadio, file: {0}", fileName));
            return;
        }

        internal void AddUpdateRadio(byte[] firmware, string comPort)
        {
            Actions.Add(PodAction.UpgradeRadioAction(firmware, comPort));
            WriteToFile(string.Format("Adding UpdateRadio, file: {0}", "firmware is a byte array"));
            return;
        }

        internal void AddPodAssign(string baseAddress0, string baseAddress1, int omniSelection, nrf_raft_tx_power_t powerLevel)
        {
            // pai only supplies the log text; the factory gets the raw arguments.
            PodAssignmentInformation pai = new PodAssignmentInformation(baseAddress0, baseAddress1, omniSelection, powerLevel);

            Actions.Add(PodAction.PodAssignAction(baseAddress0, baseAddress1, omniSelection, powerLevel));
            WriteToFile(string.Format("Adding PodAssign, assign data: {0}", pai.ToString()));
            return;
        }

        internal void AddChangeRaftUniv_OmniChannel(int channelNumber)
        {
            Actions.Add(PodAction.ChangeRaftUnivConfigurationAction_OmniChannel(channelNumber));

            WriteToFile(string.Format("Adding ChangeRaftUniv_OmniChannel, ch: {0}", channelNumber));
            return;
        }

        internal void AddChangeRaftUniv_TimeSlotPeriod(int timeSlotPeriod)
        {
            Actions.Add(PodAction.ChangeRaftUnivConfigurationAction_TimeSlotPeriod(timeSlotPeriod));

            WriteToFile(string.Format("Adding ChangeRaftUniv_TimeSlotPeriod, TSP: {0}", timeSlotPeriod));
            return;
        }

        internal void AddChangeRaftUniv_TimeSlotPerChannel(int timeSlotPerChannel)
        {
            Actions.Add(PodAction.ChangeRaftUnivConfigurationAction_TimeSlotPerChannel(timeSlotPerChannel));

            WriteToFile(string.Format("Adding ChangeRaftUniv_TimeSlotPerChannel, TSPC: {0}", timeSlotPerChannel));
            return;
        }

        internal void AddChangeRaftUniv_MaxReTransmit(int maxReTransmit)
        {
            Actions.Add(PodAction.ChangeRaftUnivConfigurationAction_MaxReTransmit(maxReTransmit));

            WriteToFile(string.Format("Adding ChangeRaftUniv_MaxReTransmit, MRT: {0}", maxReTransmit));
            return;
        }

        internal void AddChangeRaftUniv_DeviceChannelSelectionPolicy(nrf_raft_device_channel_selection_policy_t deviceChannelSelectionPolicy)
        {
            Actions.Add(PodAction.ChangeRaftUnivConfigurationAction_DeviceChannelSelectionPolicy(deviceChannelSelectionPolicy));

            WriteToFile(string.Format("Adding ChangeRaftUniv_DeviceChannelSelectionPolicy, DCSP: {0}", deviceChannelSelectionPolicy.ToString()));
            return;
        }

        internal void AddChangeRaftUniv_OutputPower(nrf_raft_tx_power_t outputPower)
        {
            Actions.Add(PodAction.ChangeRaftUnivConfigurationAction_OutputPower(outputPower));

            WriteToFile(string.Format("Adding ChangeRaftUniv_OutputPower, OP: {0}", outputPower.ToString()));
            return;
        }

        internal void AddChangeRaftUniv_DataRate(nrf_raft_datarate_t dataRate)
        {
            Actions.Add(PodAction.ChangeRaftUnivConfigurationAction_DataRate(dataRate));

            WriteToFile(string.Format("Adding ChangeRaftUniv_DataRate, DR: {0}", dataRate.ToString()));
            return;
        }

        internal void AddChangeRaftUniv_SyncLife(int syncLife)
        {
            Actions.Add(PodAction.ChangeRaftUnivConfigurationAction_SyncLife(syncLife));

            WriteToFile(string.Format("Adding ChangeRaftUniv_SyncLife, SL: {0}", syncLife));
            return;
        }

        /// <summary>
        /// Unlike the other RaftUniv adders, this one takes a comPort. change is read for the log
        /// text even when logging is off, so a null change throws after the action is queued.
        /// </summary>
        internal void AddChangeRaftUniv_Most(string comPort, RaftUnivProtocolConfigurationChangeMost change)
        {
            Actions.Add(PodAction.ChangeRaftUnivConfigurationAction_Most(comPort, change));

            string message = string.Format("Adding ChangeRaftUniv_Most, CP: {0}, TSP: {1}, TSPC: {2}, MRT: {3}, DCSP: {4}, DR: {5}, SL: {6}",
                                           comPort, change.TimeSlotPeriod, change.TimeSlotPerChannel, change.MaxReTransmit,
                                           change.DeviceChannelSelectionPolicy.ToString(), change.DataRate, change.SyncLife);
            WriteToFile(message);
            return;
        }

        /// <summary>
        /// Example: with [CheckBattery, Conn_Disconn(A), PodAssign, Conn_Disconn(B)] queued, the
        /// first call returns the B request and removes both Conn_Disconn entries. Later calls
        /// return PodAssign, then CheckBattery, then null.
        /// </summary>
        internal PodAction GetNextAction()
        {
            if (Actions.Count == 0)
                return null;

            PodAction nextAction;
            nextAction = this.GetFirstAction(HighPriorityStates);
            if (nextAction != null)
            {
                // GetFirstAction only proves a Conn_Disconn exists. Last replaces it with the most
                // recently added one, and the next line drops all of them, including any queued
                // earlier.
                nextAction = Actions.Last((PodAction it) => it.ActionType == PodActionType.Conn_Disconn);
                Actions.RemoveAll(it => it.ActionType == PodActionType.Conn_Disconn);

                WriteToFile(string.Format(@"Starting Action ""{0}""", (nextAction.ActionType).ToString()));
                return nextAction;
            }

            nextAction = this.GetFirstAction(MediumPriorityStates);
            if (nextAction != null)
            {
                // Each of the four medium types has a case here, so the returned action is removed
                // from the list.
                switch (nextAction.ActionType)
                {
                    case PodActionType.UpdateRadio:
                    case PodActionType.PodAssign:
                    case PodActionType.ChangeRaftUnivConfiguration:
                    case PodActionType.ChangeMostRaftUnivConfiguration:
                        Actions.Remove(nextAction);
                        break;
                }

                WriteToFile(string.Format(@"Starting Action ""{0}""", (nextAction.ActionType).ToString()));
                return nextAction;
            }

            nextAction = this.GetFirstAction(LowPriorityStates);
            if (nextAction != null)
            {
                Actions.RemoveAll(it => it.ActionType == nextAction.ActionType); // wipe them out to only do one battery check at a time.

                WriteToFile(string.Format(@"Starting Action ""{0}""", (nextAction.ActionType).ToString()));
                return nextAction;
            }
            
            return null;
        }

        /// <summary>
        /// Scans in the order actions were added and returns the first whose type is in states,
        /// without removing it. Returns null for null or empty states or no match.
        /// </summary>
        private PodAction GetFirstAction(List<PodActionType> states)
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
        /// Logs before clearing, so a failed log write leaves the queue intact.
        /// </summary>
        internal void Clear()
        {
            if (Actions.Count > 0)
                WriteToFile("Clearing Queue");

            Actions.Clear();
            return;
        }

        private void WriteToFile(string message)
        {
            if (outputToFile)
            {
                DateTime now = DateTime.Now;
                string output = string.Format("{0} ({1:D3} ms) - {2}", now.ToString(), now.Millisecond, message);

                // The interned constant is one lock object shared by every PodActionQueue
                // instance, so their appends do not interleave.
                lock (fileName_log)
                {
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
}
