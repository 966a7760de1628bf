namespace OmniCommon.Messages
{
    /// <summary>
    /// Any command byte with any payload, as the comms testers send it.
    /// </summary>
    public class GenericMessage : OmniBaseMessage
    {
        public byte CommandToUse;

        public GenericMessage(byte command, byte[] payload) : base(MessageType.GENERIC_RESPONSE_DATA_PAYLOAD)
        {
            CommandToUse = command;
            SerialCmd = command;
            Payload = payload;
        }
    }
}
