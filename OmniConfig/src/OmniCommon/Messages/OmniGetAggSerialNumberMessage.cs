namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks for the serial number of the Omni's aggregate board. Reply payload: the serial number in ASCII.
    /// </summary>
    public class OmniGetAggSerialNumberMessage : OmniBaseMessage
    {
        public string SerialNumber;

        public OmniGetAggSerialNumberMessage() : base(MessageType.OmniGetAggSerialNumber) { }

        public OmniGetAggSerialNumberMessage(OmniBaseMessage msg) : base(MessageType.OmniGetAggSerialNumber, msg)
        {
            SerialNumber = WireFormat.Text(Payload, 0);
        }
    }
}
