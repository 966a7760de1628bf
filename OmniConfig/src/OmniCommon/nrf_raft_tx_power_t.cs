namespace OmniCommon
{
    /// <summary>
    /// Radio output power, strongest first. The power track bar relies on the values 0 to 6.
    /// </summary>
    public enum nrf_raft_tx_power_t : byte
    {
        nrf_raft_tx_power__4_dbm = 0,
        nrf_raft_tx_power__0_dbm = 1,
        nrf_raft_tx_power__n_4_dbm = 2,
        nrf_raft_tx_power__n_8_dbm = 3,
        nrf_raft_tx_power__n_12_dbm = 4,
        nrf_raft_tx_power__n_16_dbm = 5,
        nrf_raft_tx_power__n_20_dbm = 6,
    }
}
