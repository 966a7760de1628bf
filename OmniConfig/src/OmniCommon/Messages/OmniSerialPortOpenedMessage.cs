namespace OmniCommon.Messages
{
    /// <summary>
    /// The Omni's serial thread opened its port; the engine starts the handshake on it.
    /// </summary>
    public class OmniSerialPortOpenedMessage : OmniBaseMessage
    {
        public OmniSerialPortOpenedMessage() : base(MessageType.OmniComError) { }
    }
}
