namespace OmniCommon
{
    /// <summary>
    /// A radio board's versions and MAC address; for a pod also its location (a pod_types name).
    /// </summary>
    public class BoardInfo
    {
        public string HardwareVersion;
        public string FirmwareVersion;
        public string RadioSiliconFirmwareVersion;
        public string RadioSiliconHardwareVersion;
        public string MACAddress;
        public string LocationAssignment;
    }
}
