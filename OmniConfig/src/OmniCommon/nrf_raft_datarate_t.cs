namespace OmniCommon
{
    /// <summary>
    /// Radio data rate. Radio settings files store the member names.
    /// </summary>
    public enum nrf_raft_datarate_t : byte
    {
        nrf_raft_datarate__250kbit = 0,
        nrf_raft_datarate__1000kbit = 1,
        nrf_raft_datarate__2000kbit = 2,
    }
}
