using System;

namespace OmniCommon.Messages
{
    /// <summary>
    /// Which raw sensor data the Omni streams, as the device reads it: a header byte (pod count in
    /// the high nibble, timestamp in bit 0), then one nibble per pod, high nibble first (gyro 8,
    /// accelerometer 4, quaternion 2, frame number 1). ToString gives the command line form, e.g.
    /// "RS21FF".
    /// </summary>
    public class RawDataSelection
    {
        private readonly byte[] selection;

        public RawDataSelection(byte[] selection)
        {
            this.selection = (byte[])selection.Clone();
        }

        public static RawDataSelection AllOff()
        {
            return new RawDataSelection(new byte[] { 0x00 });
        }

        public byte[] ToBytes()
        {
            return (byte[])selection.Clone();
        }

        public RawDataSelection DeepCopy()
        {
            return new RawDataSelection(selection);
        }

        public override string ToString()
        {
            string hex = BitConverter.ToString(selection).Replace("-", string.Empty);
            return "RS" + hex.Substring(0, Math.Min(hex.Length, 2 + (selection[0] >> 4)));
        }
    }
}
