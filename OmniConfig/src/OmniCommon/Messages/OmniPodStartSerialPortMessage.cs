namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks a pod's serial thread to open Port at Baud, reading bootloader replies if
    /// isBootloaderMode.
    /// </summary>
    public class OmniPodStartSerialPortMessage : OmniBaseMessage
    {
        public string Port;
        public int Baud;
        public bool isBootloaderMode;

        public OmniPodStartSerialPortMessage(string port, int baud) : base(MessageType.MSG_ONSS)
        {
            Port = port;
            Baud = baud;
        }
    }
}
