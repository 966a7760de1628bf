namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks the Omni controller for its versions. Reply payload: firmware version (2), hardware
    /// version (2), build date (ASCII, the rest).
    /// </summary>
    public class OmniVersionInfoMessage : OmniBaseMessage
    {
        public OmniVersionInfoMessage() : base(MessageType.Msg_GetVersionInfo) { }

        public OmniVersionInfoMessage(OmniBaseMessage msg) : base(MessageType.Msg_GetVersionInfo, msg) { }

        public OmniVersionInfo GetInfo()
        {
            return new OmniVersionInfo()
            {
                FirmwareVersion = WireFormat.Version(Payload, 0),
                HardwareVersion = WireFormat.Version(Payload, 2),
                BuildDate = WireFormat.Text(Payload, 4)
            };
        }
    }
}
