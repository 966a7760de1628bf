namespace OmniCommon
{
    /// <summary>
    /// The one radio setting a RaftUnivProtocolConfigurationChange changes. A change of
    /// OmniSelection (the channel) makes the engine assign the pods again.
    /// </summary>
    public enum RaftUnivProtocolConfigFields
    {
        OmniSelection,
        TimeSlotPeriod,
        TimeSlotPerChannel,
        MaxReTransmit,
        DeviceChannelSelectionPolicy,
        OutputPower,
        DataRate,
        SyncLife,
        RaftUnivProtocolConfigFields_Address_All,
    }
}
