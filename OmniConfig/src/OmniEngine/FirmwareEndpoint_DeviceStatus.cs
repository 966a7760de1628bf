namespace OmniEngine
{
    /// <summary>
    /// Status of the devices connected to the Omni.
    /// </summary>
    public enum FirmwareEndpoint_DeviceStatus : byte
    {
        /// <summary>
        /// Values are explicit, so they can be stored or sent as numbers and must not be
        /// renumbered.
        /// </summary>
        UpToDate = 0,
        OutOfDate = 1,
        Disconnected = 2,
        Unknown = 3,
    };
}
