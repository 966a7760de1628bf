namespace OmniCommon
{
    /// <summary>
    /// A radio configuration as the device reports it. OmniDefinition is the 0-based channel
    /// definition (the windows show it 1-based as the Omni selection).
    /// </summary>
    public class RaftUnivProtocolInfo
    {
        public int OmniDefinition;
        public int TimeslotPeriod;
        public int TimeslotsPerChannel;
        public int MaxRetransmit;
        public nrf_raft_device_channel_selection_policy_t DeviceChannelSelectionPolicy;
        public nrf_raft_tx_power_t OutputPower;
        public nrf_raft_datarate_t DataRate;
        public int SyncLife;
    }
}
