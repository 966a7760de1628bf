namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks a USB thread to report the attached devices now.
    /// </summary>
    public class OmniCheckUSBMessage : OmniBaseMessage
    {
        public OmniCheckUSBMessage() : base(MessageType.REFRESH_OMNI) { }
    }
}
