namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks for the radio configuration; the reply carries it.
    /// </summary>
    public class OmniGetRaftConfigurationMessage : OmniRaftConfigurationMessage
    {
        public OmniGetRaftConfigurationMessage() : base(MessageType.OmniGetRaftConfigurationMessageResponse) { }

        public OmniGetRaftConfigurationMessage(OmniBaseMessage msg) : base(MessageType.OmniGetRaftConfigurationMessageResponse, msg) { }
    }
}
