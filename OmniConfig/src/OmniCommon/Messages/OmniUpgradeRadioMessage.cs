namespace OmniCommon.Messages
{
    /// <summary>
    /// Starts a radio's bootloader for an upgrade. Payload: the radio (1, a RadioNumber value).
    /// </summary>
    public class OmniUpgradeRadioMessage : OmniBaseMessage
    {
        public OmniUpgradeRadioMessage(RadioNumber radio) : base(MessageType.BootloaderPayload)
        {
            Payload = new byte[] { (byte)radio };
        }
    }
}
