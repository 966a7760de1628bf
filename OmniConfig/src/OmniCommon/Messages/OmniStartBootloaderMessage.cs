namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks a wired pod to restart into its bootloader. No payload.
    /// </summary>
    public class OmniStartBootloaderMessage : OmniBaseMessage
    {
        public OmniStartBootloaderMessage() : base(MessageType.PodBootloaderMode) { }
    }
}
