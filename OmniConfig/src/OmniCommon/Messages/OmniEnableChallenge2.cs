namespace OmniCommon.Messages
{
    /// <summary>
    /// Second challenge: payload the host's hash of the device's key. Reply payload: success (1,
    /// 0 or 1); on success movement is enabled.
    /// </summary>
    public class OmniEnableChallenge2 : OmniBaseMessage
    {
        public bool Success;

        public OmniEnableChallenge2(byte[] keyHashed) : base(MessageType.Msg_Board_EnableChallenge2)
        {
            Payload = keyHashed;
        }

        public OmniEnableChallenge2(OmniBaseMessage msg) : base(MessageType.Msg_Board_EnableChallenge2, msg)
        {
            Success = Payload[0] != 0;
        }
    }
}
