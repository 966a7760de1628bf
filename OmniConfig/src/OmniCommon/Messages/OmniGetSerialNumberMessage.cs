namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks for the Omni controller's serial number. Reply payload: the serial number in ASCII.
    /// </summary>
    public class OmniGetSerialNumberMessage : OmniBaseMessage
    {
        public string SerialNumber;

        public OmniGetSerialNumberMessage() : base(MessageType.OmniGetSerialNumber) { }

        public OmniGetSerialNumberMessage(OmniBaseMessage msg) : base(MessageType.OmniGetSerialNumber, msg)
        {
            SerialNumber = WireFormat.Text(Payload, 0);
        }
    }
}
