namespace OmniCommon.Messages
{
    /// <summary>
    /// Puts the Omni into FCC test mode. No payload.
    /// </summary>
    public class OmniFCCTestEnableMessage : OmniBaseMessage
    {
        public OmniFCCTestEnableMessage() : base(MessageType.Msg_EnableGamepad) { }
    }
}
