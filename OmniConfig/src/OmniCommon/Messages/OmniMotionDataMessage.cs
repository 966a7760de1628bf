using System;

namespace OmniCommon.Messages
{
    /// <summary>
    /// A streamed motion report. Payload: the selection byte (MotionDataSelection's bits), then the
    /// selected fields in bit order: timestamp (4), step count (4), ring angle (4, float), ring
    /// delta (4, float), gamepad x and y (1 each), gun buttons (1), step trigger (1).
    /// </summary>
    public class OmniMotionDataMessage : OmniBaseMessage
    {
        OmniMotionData data = new OmniMotionData();

        public OmniMotionDataMessage(OmniBaseMessage msg) : base(MessageType.OmniMotionData, msg)
        {
            MotionDataSelection selection = new MotionDataSelection(Payload[0]);
            int at = 1;
            if (data.EnableTimestamp = selection.Timestamp) { data.Timestamp = BitConverter.ToUInt32(Payload, at); at += 4; }
            if (data.EnableStepCount = selection.StepCount) { data.StepCount = BitConverter.ToUInt32(Payload, at); at += 4; }
            if (data.EnableRingAngle = selection.RingAngle) { data.RingAngle = BitConverter.ToSingle(Payload, at); at += 4; }
            if (data.EnableRingDelta = selection.RingDelta) { data.RingDelta = BitConverter.ToSingle(Payload, at); at += 4; }
            if (data.EnableGamePadData = selection.GamePadData) { data.GamePad_X = Payload[at++]; data.GamePad_Y = Payload[at++]; }
            if (data.EnableGunButtonData = selection.GunButtonData) data.GunButtonData = Payload[at++];
            if (data.EnableStepTrigger = selection.StepTrigger) data.StepTrigger = Payload[at];
        }

        public OmniMotionData GetMotionData()
        {
            return data;
        }
    }
}
