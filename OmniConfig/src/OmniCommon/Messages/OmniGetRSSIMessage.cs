namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks the Omni for the signal strength of the wireless pods. Reply payload: the RSSI of pipes
    /// 1, 2 and 3 (1 signed byte each, dBm).
    /// </summary>
    public class OmniGetRSSIMessage : OmniBaseMessage
    {
        public int RSSI_Pod1;
        public int RSSI_Pod2;
        public int RSSI_Pod3;

        public OmniGetRSSIMessage() : base(MessageType.OmniGetRSSIMessageResponse) { }

        public OmniGetRSSIMessage(OmniBaseMessage msg) : base(MessageType.OmniGetRSSIMessageResponse, msg)
        {
            RSSI_Pod1 = (sbyte)Payload[0];
            RSSI_Pod2 = (sbyte)Payload[1];
            RSSI_Pod3 = (sbyte)Payload[2];
        }
    }
}
