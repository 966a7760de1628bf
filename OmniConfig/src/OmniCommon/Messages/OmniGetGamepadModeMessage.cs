namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks for the firmware's gamepad mode. Reply payload: the mode (1, an OmniMode value).
    /// </summary>
    public class OmniGetGamepadModeMessage : OmniBaseMessage
    {
        public OmniMode GameMode;

        public OmniGetGamepadModeMessage() : base(MessageType.Msg_GetGamepadMode) { }

        public OmniGetGamepadModeMessage(OmniBaseMessage msg) : base(MessageType.Msg_GetGamepadMode, msg)
        {
            GameMode = (OmniMode)Payload[0];
        }
    }
}
