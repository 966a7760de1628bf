namespace OmniCommon.Messages
{
    /// <summary>
    /// The Omni's serial port could not be opened or written.
    /// </summary>
    public class OmniSerialPortFailedMessage : OmniBaseMessage
    {
        public OmniSerialPortFailedMessage() : base(MessageType.BT_Disconnected_Errored) { }
    }
}
