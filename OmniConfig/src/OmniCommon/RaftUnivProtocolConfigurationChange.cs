namespace OmniCommon
{
    /// <summary>
    /// One radio setting to change. Integer settings use Value, the others their typed member;
    /// Value is -1 when the change carries none.
    /// </summary>
    public class RaftUnivProtocolConfigurationChange
    {
        public RaftUnivProtocolConfigFields UpdateType;
        public int Value = -1;
        public nrf_raft_device_channel_selection_policy_t DeviceChannelSelectionPolicy;
        public nrf_raft_tx_power_t OutputPower;
        public nrf_raft_datarate_t DataRate;
    }
}
