namespace OmniCommon.Messages
{
    /// <summary>
    /// Tells the Omni's serial thread that the radio upgrade ended; the thread reads normal frames
    /// again and passes the message back.
    /// </summary>
    public class OmniDisableBootloaderModeMessage : OmniBaseMessage
    {
        public bool UpgradeSucceeded;

        public OmniDisableBootloaderModeMessage() : base(MessageType.OmniDisableBootloaderModeMessage) { }
    }
}
