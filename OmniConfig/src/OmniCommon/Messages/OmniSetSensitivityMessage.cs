using System;

namespace OmniCommon.Messages
{
    /// <summary>
    /// Sets the movement factor. Payload: the factor (4, a float).
    /// </summary>
    public class OmniSetSensitivityMessage : OmniBaseMessage
    {
        public OmniSetSensitivityMessage(float sensitivity) : base(MessageType.OmniMaxSensitivity)
        {
            Payload = BitConverter.GetBytes(sensitivity);
        }
    }
}
