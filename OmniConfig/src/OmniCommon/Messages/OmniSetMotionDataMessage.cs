namespace OmniCommon.Messages
{
    /// <summary>
    /// Selects the motion data the Omni streams. Payload: the selection byte.
    /// </summary>
    public class OmniSetMotionDataMessage : OmniBaseMessage
    {
        public OmniSetMotionDataMessage(MotionDataSelection selection) : base(MessageType.OmniSetMotionData)
        {
            Payload = new byte[] { selection.ToByte() };
        }
    }
}
