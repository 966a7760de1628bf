namespace OmniCommon.Messages
{
    /// <summary>
    /// The USB thread's notice that the Omni is attached, with its COM port.
    /// </summary>
    public class OmniConnectedMessage : OmniBaseMessage
    {
        public string Port;

        public OmniConnectedMessage(string port) : base(MessageType.DetectedUSBComPort)
        {
            Port = port;
        }
    }
}
