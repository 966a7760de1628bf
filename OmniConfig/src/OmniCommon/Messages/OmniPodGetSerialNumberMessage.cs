namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks for a pod's serial number. Reply payload: the serial number in ASCII.
    /// </summary>
    public class OmniPodGetSerialNumberMessage : OmniBaseMessage
    {
        public string SerialNumber;

        public OmniPodGetSerialNumberMessage() : base(MessageType.OmniPodGetSerialNumberMessageResponse) { }

        public OmniPodGetSerialNumberMessage(OmniBaseMessage msg) : base(MessageType.OmniPodGetSerialNumberMessageResponse, msg)
        {
            SerialNumber = WireFormat.Text(Payload, 0);
        }
    }
}
