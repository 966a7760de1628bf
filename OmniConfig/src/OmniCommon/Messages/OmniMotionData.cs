/*
 * Holds one decoded motion report. OmniMotionDataMessage sets each Enable flag from the selection
 * byte and fills the matching value only when that flag is set, so an unselected field keeps its
 * default of zero. DeepCopy and ToString rely on the same flags.
 */
using System.Collections.Generic;

namespace OmniCommon.Messages
{
    /// <summary>
    /// One motion report. Each Enable flag tells whether its field was streamed.
    /// </summary>
    public class OmniMotionData
    {
        public bool EnableTimestamp;
        public uint Timestamp;
        public bool EnableStepCount;
        public uint StepCount;
        public bool EnableRingAngle;
        public float RingAngle;
        public bool EnableRingDelta;
        public float RingDelta;
        public bool EnableGamePadData;
        public byte GamePad_X;
        public byte GamePad_Y;
        public bool EnableGunButtonData;
        public byte GunButtonData;
        public bool EnableStepTrigger;
        public int StepTrigger;

        /// <summary>
        /// Every field is a value type, so MemberwiseClone already gives a fully independent copy;
        /// a reference-type field added later would be shared between copies.
        /// </summary>
        public OmniMotionData DeepCopy()
        {
            return (OmniMotionData)MemberwiseClone();
        }

        /// <summary>
        /// The streamed fields, e.g. "Timestamp: 1200; GamePad: 127,0".
        /// </summary>
        public override string ToString()
        {
            // Fields are listed in the payload's bit order; with no flag set the result is an
            // empty string.
            List<string> fields = new List<string>();
            if (EnableTimestamp) fields.Add("Timestamp: " + Timestamp);
            if (EnableStepCount) fields.Add("StepCount: " + StepCount);
            if (EnableRingAngle) fields.Add("RingAngle: " + RingAngle);
            if (EnableRingDelta) fields.Add("RingDelta: " + RingDelta);
            if (EnableGamePadData) fields.Add("GamePad: " + GamePad_X + "," + GamePad_Y);
            if (EnableGunButtonData) fields.Add("GunButtons: " + GunButtonData);
            if (EnableStepTrigger) fields.Add("StepTrigger: " + StepTrigger);
            return string.Join("; ", fields);
        }
    }
}
