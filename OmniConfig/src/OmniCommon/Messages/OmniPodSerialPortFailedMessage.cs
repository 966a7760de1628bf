namespace OmniCommon.Messages
{
    /// <summary>
    /// A pod's serial port could not be opened or written.
    /// </summary>
    public class OmniPodSerialPortFailedMessage : OmniBaseMessage
    {
        public OmniPodSerialPortFailedMessage() : base(MessageType.OmniPodErrorOpeningSerialPort) { }
    }
}
