namespace OmniCommon
{
    /// <summary>
    /// The Omni controller's firmware version, hardware version and build date, as text.
    /// </summary>
    public class OmniVersionInfo
    {
        public string FirmwareVersion;
        public string HardwareVersion;
        public string BuildDate;
    }
}
