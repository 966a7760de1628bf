namespace OmniCommon.Messages
{
    /// <summary>
    /// Sent to the Omni's serial thread it closes the port, and comes back if Errored. From the USB
    /// thread it tells that the Omni is gone.
    /// </summary>
    public class OmniDisconnectedMessage : OmniBaseMessage
    {
        public bool Errored;

        public OmniDisconnectedMessage() : base(MessageType.OmniDisconnectedMessageResponse) { }
    }
}
