namespace OmniCommon
{
    /// <summary>
    /// Which channel a device starts from. Radio settings files store the member names.
    /// </summary>
    public enum nrf_raft_device_channel_selection_policy_t : byte
    {
        nrf_raft_device_channel_selection_policy__successful = 0,
        nrf_raft_device_channel_selection_policy__current = 1,
    }
}
