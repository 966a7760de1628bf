namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks whether a movement key is programmed. Reply payload: programmed (1, 0 or 1).
    /// </summary>
    public class OmniGetKeyState : OmniBaseMessage
    {
        public bool Programmed;

        public OmniGetKeyState() : base(MessageType.OmniGetKeyState) { }

        public OmniGetKeyState(OmniBaseMessage msg) : base(MessageType.OmniGetKeyState, msg)
        {
            Programmed = Payload[0] != 0;
        }
    }
}
