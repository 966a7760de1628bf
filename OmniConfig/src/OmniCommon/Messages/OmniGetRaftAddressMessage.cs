namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks for the radio's base addresses; the reply carries them.
    /// </summary>
    public class OmniGetRaftAddressMessage : OmniRaftAddressMessage
    {
        public OmniGetRaftAddressMessage() : base(MessageType.OmniGetRaftAddressMessageResponse) { }

        public OmniGetRaftAddressMessage(OmniBaseMessage msg) : base(MessageType.OmniGetRaftAddressMessageResponse, msg) { }
    }
}
