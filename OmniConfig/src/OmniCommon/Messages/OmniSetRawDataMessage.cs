namespace OmniCommon.Messages
{
    /// <summary>
    /// Selects the raw sensor data the Omni streams. Payload: the selection bytes.
    /// </summary>
    public class OmniSetRawDataMessage : OmniBaseMessage
    {
        public OmniSetRawDataMessage(RawDataSelection selection) : base(MessageType.OmniSetRawData)
        {
            Payload = selection.ToBytes();
        }
    }
}
