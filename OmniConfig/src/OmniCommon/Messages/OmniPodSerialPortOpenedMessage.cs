namespace OmniCommon.Messages
{
    /// <summary>
    /// A pod's serial thread opened its port.
    /// </summary>
    public class OmniPodSerialPortOpenedMessage : OmniBaseMessage
    {
        public OmniPodSerialPortOpenedMessage() : base(MessageType.OmniPodStartSerialPort) { }
    }
}
