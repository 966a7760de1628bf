using System;

namespace OmniCommon.Messages
{
    /// <summary>
    /// A radio configuration. Payload: definition (1), time slot period (2), time slots per channel
    /// (1), max retransmit (1), channel selection policy (1), output power (1), data rate (1), sync
    /// life (2). A reply's definition is the 0-based channel definition; a set request sends the
    /// Omni selection (1-based) there, which the device stores as (selection - 1) % 13.
    /// </summary>
    public class OmniRaftConfigurationMessage : OmniBaseMessage
    {
        public int OmniDefinition;
        public int TimeslotPeriod;
        public int TimeslotsPerChannel;
        public int MaxRetransmit;
        public nrf_raft_device_channel_selection_policy_t DeviceChannelSelectionPolicy;
        public nrf_raft_tx_power_t OutputPower;
        public nrf_raft_datarate_t DataRate;
        public int SyncLife;

        protected OmniRaftConfigurationMessage(MessageType msgType) : base(msgType) { }

        protected OmniRaftConfigurationMessage(MessageType msgType, OmniBaseMessage msg) : base(msgType, msg)
        {
            OmniDefinition = Payload[0];
            TimeslotPeriod = BitConverter.ToUInt16(Payload, 1);
            TimeslotsPerChannel = Payload[3];
            MaxRetransmit = Payload[4];
            DeviceChannelSelectionPolicy = (nrf_raft_device_channel_selection_policy_t)Payload[5];
            OutputPower = (nrf_raft_tx_power_t)Payload[6];
            DataRate = (nrf_raft_datarate_t)Payload[7];
            SyncLife = BitConverter.ToUInt16(Payload, 8);
        }

        public RaftUnivProtocolInfo GetInfo()
        {
            return new RaftUnivProtocolInfo()
            {
                OmniDefinition = OmniDefinition,
                TimeslotPeriod = TimeslotPeriod,
                TimeslotsPerChannel = TimeslotsPerChannel,
                MaxRetransmit = MaxRetransmit,
                DeviceChannelSelectionPolicy = DeviceChannelSelectionPolicy,
                OutputPower = OutputPower,
                DataRate = DataRate,
                SyncLife = SyncLife
            };
        }
    }
}
