namespace OmniCommon.Messages
{
    /// <summary>
    /// A message read from a frame. Port is the COM port it came in on.
    /// </summary>
    public class OmniResponseMessage : OmniBaseMessage
    {
        public OmniResponseMessage(MessageType msgType) : base(msgType) { }

        public OmniResponseMessage(MessageType msgType, OmniBaseMessage msg) : base(msgType, msg) { }

        public string Port
        {
            get { return ComPort; }
        }
    }
}
