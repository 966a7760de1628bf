/*
 * Describes work requests handed to the engine thread. IAction is an empty marker type, and
 * PodAction is a tagged record whose ActionType says which of its fields matter. Its static
 * factory methods each set ActionType together with just the fields that type uses, leaving the
 * rest at their defaults of null or an empty string. Raft configuration changes come in two forms:
 * single-field changes, with one factory per field, and a bulk change carried as a ready-made
 * object along with a COM port.
 */
using System.Collections.Generic;
using OmniCommon;

namespace OmniEngine
{
    // This is kind of a hack, but to pass everything to the thread engine which performs actions requested from the UI,
    // I pass in the engine a list of action items. Each action item has a type, then a few parameters depending on the
    // type
    internal interface IAction
    {

    }

    class PodAction : IAction
    {
        /// <summary>
        /// Set by every factory below; a PodAction built with a bare initializer would keep the
        /// enum's default value.
        /// </summary>
        internal PodActionType ActionType;


        // Connect/Disconnect
        internal List<string> Ports = null;

        // Update Radio
        internal string FileName = string.Empty, ComPort = string.Empty;
        internal byte[] Firmware = null;

        // Pod Assign
        internal PodAssignmentInformation PodAssignmentInfo = null;

        // Raft Univ Configuration Update
        internal RaftUnivProtocolConfigurationChange RaftConfiguration = null;

        // Raft Univ Configuration Update (Most)
        internal RaftUnivProtocolConfigurationChangeMost RaftConfigurationMost = null;

        /// <summary>
        /// Stores the caller's list reference, so later changes to that list are visible through
        /// the action.
        /// </summary>
        internal static PodAction ConnectOrDisconnectAction(List<string> ports)
        {
            return new PodAction()
            {
                ActionType = PodActionType.Conn_Disconn,
                Ports = ports
            };
        }
        internal static PodAction CheckBatteryAction()
        {
            return new PodAction()
            {
                ActionType = PodActionType.CheckBattery
            };
        }
        /// <summary>
        /// Firmware comes from a file path and Firmware stays null. Both overloads use
        /// ActionType.UpdateRadio, so the source is told apart only by which of FileName and
        /// Firmware is set.
        /// </summary>
        internal static PodAction UpgradeRadioAction(string fileName, string comPort)
        {
            return new PodAction()
            {
                ActionType = PodActionType.UpdateRadio,
                FileName = fileName,
                ComPort = comPort
            };
        }
        /// <summary>
        /// Firmware is supplied as bytes and FileName stays empty; the array is stored by
        /// reference, not copied.
        /// </summary>
        internal static PodAction UpgradeRadioAction(byte[] firmware, string comPort)
        {
            return new PodAction()
            {
                ActionType = PodActionType.UpdateRadio,
                Firmware = firmware,
                ComPort = comPort
            };
        }
        /// <summary>
        /// Builds the assignment details through the PodAssignmentInformation constructor, passing
        /// the arguments in the same order.
        /// </summary>
        internal static PodAction PodAssignAction(string baseAddress0, string baseAddress1, int omniSelection, nrf_raft_tx_power_t powerLevel)
        {
            return new PodAction()
            {
                ActionType = PodActionType.PodAssign,
                PodAssignmentInfo =
                new PodAssignmentInformation(baseAddress0, baseAddress1, omniSelection, powerLevel)
            };
        }
        /// <summary>
        /// Integer settings such as this channel go in Value, and UpdateType names the
        /// configuration field that Value is for.
        /// </summary>
        internal static PodAction ChangeRaftUnivConfigurationAction_OmniChannel(int omniChannel)
        {
            return new PodAction()
            {
                ActionType = PodActionType.ChangeRaftUnivConfiguration,
                RaftConfiguration = new RaftUnivProtocolConfigurationChange()
                {
                    UpdateType = RaftUnivProtocolConfigFields.OmniSelection,
                    Value = omniChannel
                }
            };
        }
        internal static PodAction ChangeRaftUnivConfigurationAction_TimeSlotPeriod(int timeSlotPeriod)
        {
            return new PodAction()
            {
                ActionType = PodActionType.ChangeRaftUnivConfiguration,
                RaftConfiguration = new RaftUnivProtocolConfigurationChange()
                {
                    UpdateType = RaftUnivProtocolConfigFields.TimeSlotPeriod,
                    Value = timeSlotPeriod
                }
            };
        }
        internal static PodAction ChangeRaftUnivConfigurationAction_TimeSlotPerChannel(int timeSlotPerChannel)
        {
            return new PodAction()
            {
                ActionType = PodActionType.ChangeRaftUnivConfiguration,
                RaftConfiguration = new RaftUnivProtocolConfigurationChange()
                {
                    UpdateType = RaftUnivProtocolConfigFields.TimeSlotPerChannel,
                    Value = timeSlotPerChannel
                }
            };
        }
        internal static PodAction ChangeRaftUnivConfigurationAction_MaxReTransmit(int maxReTransmit)
        {
            return new PodAction()
            {
                ActionType = PodActionType.ChangeRaftUnivConfiguration,
                RaftConfiguration = new RaftUnivProtocolConfigurationChange()
                {
                    UpdateType = RaftUnivProtocolConfigFields.MaxReTransmit,
                    Value = maxReTransmit
                }
            };
        }
        /// <summary>
        /// Enum-valued settings use their own typed member instead of Value, which is left at its
        /// default.
        /// </summary>
        internal static PodAction ChangeRaftUnivConfigurationAction_DeviceChannelSelectionPolicy(nrf_raft_device_channel_selection_policy_t deviceChannelSelectionPolicy)
        {
            return new PodAction()
            {
                ActionType = PodActionType.ChangeRaftUnivConfiguration,
                RaftConfiguration = new RaftUnivProtocolConfigurationChange()
                {
                    UpdateType = RaftUnivProtocolConfigFields.DeviceChannelSelectionPolicy,
                    DeviceChannelSelectionPolicy = deviceChannelSelectionPolicy
                }
            };
        }
        internal static PodAction ChangeRaftUnivConfigurationAction_OutputPower(nrf_raft_tx_power_t outputPower)
        {
            return new PodAction()
            {
                ActionType = PodActionType.ChangeRaftUnivConfiguration,
                RaftConfiguration = new RaftUnivProtocolConfigurationChange()
                {
                    UpdateType = RaftUnivProtocolConfigFields.OutputPower,
                    OutputPower = outputPower
                }
            };
        }
        internal static PodAction ChangeRaftUnivConfigurationAction_DataRate(nrf_raft_datarate_t dataRate)
        {
            return new PodAction()
            {
                ActionType = PodActionType.ChangeRaftUnivConfiguration,
                RaftConfiguration = new RaftUnivProtocolConfigurationChange()
                {
                    UpdateType = RaftUnivProtocolConfigFields.DataRate,
                    DataRate = dataRate
                }
            };
        }
        internal static PodAction ChangeRaftUnivConfigurationAction_SyncLife(int syncLife)
        {
            return new PodAction()
            {
                ActionType = PodActionType.ChangeRaftUnivConfiguration,
                RaftConfiguration = new RaftUnivProtocolConfigurationChange()
                {
                    UpdateType = RaftUnivProtocolConfigFields.SyncLife,
                    Value = syncLife
                }
            };
        }
        /// <summary>
        /// Uses a different action type from the single-field changes and, unlike them, carries the
        /// COM port. The change object is stored by reference.
        /// </summary>
        internal static PodAction ChangeRaftUnivConfigurationAction_Most(string comPort, RaftUnivProtocolConfigurationChangeMost change)
        {
            return new PodAction()
            {
                ActionType = PodActionType.ChangeMostRaftUnivConfiguration,
                ComPort = comPort,
                RaftConfigurationMost = change
            };
        }
    }
}
