namespace OmniCommon.Messages
{
    /// <summary>
    /// Which motion data fields the Omni streams, one bit each in the selection byte, lowest bit
    /// first: timestamp, step count, ring angle, ring delta, gamepad data, gun buttons, step trigger.
    /// ToString gives the command line form, e.g. "MS1F".
    /// </summary>
    public class MotionDataSelection
    {
        public bool Timestamp;
        public bool StepCount;
        public bool RingAngle;
        public bool RingDelta;
        public bool GamePadData;
        public bool GunButtonData;
        public bool StepTrigger;

        public MotionDataSelection() { }

        public MotionDataSelection(byte selection)
        {
            Timestamp = (selection & 0x01) != 0;
            StepCount = (selection & 0x02) != 0;
            RingAngle = (selection & 0x04) != 0;
            RingDelta = (selection & 0x08) != 0;
            GamePadData = (selection & 0x10) != 0;
            GunButtonData = (selection & 0x20) != 0;
            StepTrigger = (selection & 0x40) != 0;
        }

        public static MotionDataSelection AllOff()
        {
            return new MotionDataSelection();
        }

        public byte ToByte()
        {
            return (byte)((Timestamp ? 0x01 : 0) | (StepCount ? 0x02 : 0) | (RingAngle ? 0x04 : 0) | (RingDelta ? 0x08 : 0) |
                          (GamePadData ? 0x10 : 0) | (GunButtonData ? 0x20 : 0) | (StepTrigger ? 0x40 : 0));
        }

        public MotionDataSelection DeepCopy()
        {
            return new MotionDataSelection(ToByte());
        }

        public override string ToString()
        {
            return "MS" + ToByte().ToString("X2");
        }
    }
}
