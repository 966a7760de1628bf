namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks the Omni's serial thread to open Port at Baud.
    /// </summary>
    public class OmniStartSerialPortMessage : OmniBaseMessage
    {
        public string Port;
        public int Baud;

        public OmniStartSerialPortMessage(string port, int baud) : base(MessageType.StartSerial)
        {
            Port = port;
            Baud = baud;
        }
    }
}
