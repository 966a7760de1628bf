namespace OmniCommon
{
    /// <summary>
    /// The radio settings a settings version sets at once (all but channel and output power).
    /// </summary>
    public class RaftUnivProtocolConfigurationChangeMost
    {
        public int TimeSlotPeriod;
        public int TimeSlotPerChannel;
        public int MaxReTransmit;
        public nrf_raft_device_channel_selection_policy_t DeviceChannelSelectionPolicy;
        public nrf_raft_datarate_t DataRate;
        public int SyncLife;

        public RaftUnivProtocolConfigurationChangeMost DeepCopy()
        {
            return (RaftUnivProtocolConfigurationChangeMost)MemberwiseClone();
        }
    }
}
