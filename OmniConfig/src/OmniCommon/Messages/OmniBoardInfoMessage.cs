namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks a radio board (the Omni's on pipe 0, a pod's on its pipe or port) for its info. Reply
    /// payload: firmware version (2), hardware version (2), radio silicon firmware version (2),
    /// radio silicon hardware version (2), MAC address (6), location (1, a pod_types value), RF base
    /// addresses 0 and 1 (4 each). A reply of one byte, 0x00 or 0xFF, means the pod gave no data:
    /// FirmwareVersion is then "00" or "FF".
    /// </summary>
    public class OmniBoardInfoMessage : OmniResponseMessage
    {
        const int FullLength = 23;

        public string FirmwareVersion;
        public string MACAddress;
        public string RFBaseAddress0;
        public string RFBaseAddress1;
        /// <summary>
        /// The board's hardware version.
        /// </summary>
        public string BoardType;
        BoardInfo info = new BoardInfo();

        public OmniBoardInfoMessage() : base(MessageType.OmniBoardInfoMessageResponse) { }

        public OmniBoardInfoMessage(OmniBaseMessage msg) : base(MessageType.OmniBoardInfoMessageResponse, msg)
        {
            if (Payload.Length < FullLength)
            {
                if (Payload.Length > 0)
                    FirmwareVersion = Payload[0].ToString("X2");
                return;
            }
            FirmwareVersion = WireFormat.Version(Payload, 0);
            BoardType = WireFormat.Version(Payload, 2);
            MACAddress = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", Payload[8], Payload[9], Payload[10], Payload[11], Payload[12], Payload[13]);
            RFBaseAddress0 = WireFormat.Address(Payload, 15);
            RFBaseAddress1 = WireFormat.Address(Payload, 19);
            info = new BoardInfo()
            {
                FirmwareVersion = FirmwareVersion,
                HardwareVersion = BoardType,
                RadioSiliconFirmwareVersion = WireFormat.Version(Payload, 4),
                RadioSiliconHardwareVersion = WireFormat.Version(Payload, 6),
                MACAddress = MACAddress,
                LocationAssignment = ((pod_types)Payload[14]).ToString()
            };
        }

        public BoardInfo GetInfo()
        {
            return info;
        }
    }
}
