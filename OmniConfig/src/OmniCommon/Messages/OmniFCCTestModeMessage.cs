namespace OmniCommon.Messages
{
    /// <summary>
    /// Sets the FCC test mode. Payload and reply payload: modulation (1), pattern (1), frequency
    /// channel (1), power level (1).
    /// </summary>
    public class OmniFCCTestModeMessage : OmniBaseMessage
    {
        public OmniFCCTestModeMessage(FCCTestModeSettings mode) : base(MessageType.Msg_SetFCCTestMode)
        {
            Payload = new byte[] { (byte)mode.ModulationType, (byte)mode.TestPattern, (byte)mode.FrequencyChannel, (byte)mode.PowerLevel };
        }

        public OmniFCCTestModeMessage(OmniBaseMessage msg) : base(MessageType.Msg_SetFCCTestMode, msg) { }

        public FCCTestModeSettings GetMode()
        {
            return new FCCTestModeSettings((ModulationType)Payload[0], (TestPattern)Payload[1], Payload[2], Payload[3]);
        }
    }
}
