namespace OmniCommon.Messages
{
    /// <summary>
    /// Restarts a radio so a new configuration takes effect. Payload: the radio (1, a RadioNumber value).
    /// </summary>
    public class OmniResetRadioMessage : OmniBaseMessage
    {
        public OmniResetRadioMessage(RadioNumber radio) : base(MessageType.OmniResetRadioMessageResponse)
        {
            Payload = new byte[] { (byte)radio };
        }
    }
}
