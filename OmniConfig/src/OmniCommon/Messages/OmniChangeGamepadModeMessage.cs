namespace OmniCommon.Messages
{
    /// <summary>
    /// Changes the firmware's gamepad mode. Payload and reply payload: the mode (1).
    /// </summary>
    public class OmniChangeGamepadModeMessage : OmniBaseMessage
    {
        public int Mode;

        public OmniChangeGamepadModeMessage(byte mode) : base(MessageType.Msg_ChangeGamepadMode)
        {
            Mode = mode;
            Payload = new byte[] { mode };
        }

        public OmniChangeGamepadModeMessage(OmniBaseMessage msg) : base(MessageType.Msg_ChangeGamepadMode, msg)
        {
            Mode = Payload[0];
        }
    }
}
