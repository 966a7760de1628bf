using System;

namespace OmniCommon.Messages
{
    /// <summary>
    /// A streamed raw sensor report. Payload: a header byte (pod count in the high nibble,
    /// timestamp in bit 0), one nibble per pod, high nibble first (gyro 8, accelerometer 4,
    /// quaternion 2, frame number 1), the timestamp (4) if selected, then per pod its selected
    /// values: frame number (2), quaternion (4 floats), accelerometer (3 floats), gyro (3 floats).
    /// </summary>
    public class OmniRawDataMessage : OmniBaseMessage
    {
        OmniRawData data = new OmniRawData();

        public OmniRawDataMessage(OmniBaseMessage msg) : base(MessageType.OmniRawData, msg)
        {
            data.Count = Payload[0] >> 4;
            data.EnableTimestamp = (Payload[0] & 0x01) != 0;
            data.Pods = new OmniRawData.PodSelection[data.Count];
            data.PodData = new OmniRawData.PodValues[data.Count];
            int at = 1 + (data.Count + 1) / 2;
            if (data.EnableTimestamp) { data.Timestamp = BitConverter.ToUInt32(Payload, at); at += 4; }

            for (int i = 0; i < data.Count; i++)
            {
                int flags = (i % 2 == 0) ? Payload[1 + i / 2] >> 4 : Payload[1 + i / 2] & 0x0F;
                OmniRawData.PodSelection pod = new OmniRawData.PodSelection()
                {
                    Gyroscope = (flags & 0x08) != 0,
                    Accelerometer = (flags & 0x04) != 0,
                    Quaternions = (flags & 0x02) != 0,
                    FrameNumber = (flags & 0x01) != 0
                };
                OmniRawData.PodValues values = new OmniRawData.PodValues();
                if (pod.FrameNumber) { values.FrameNumber = BitConverter.ToUInt16(Payload, at); at += 2; }
                if (pod.Quaternions) at = ReadFloats(values.Quaternions, at);
                if (pod.Accelerometer) at = ReadFloats(values.Accelerometer, at);
                if (pod.Gyroscope) at = ReadFloats(values.Gyroscope, at);
                data.Pods[i] = pod;
                data.PodData[i] = values;
            }
        }

        int ReadFloats(float[] values, int at)
        {
            for (int i = 0; i < values.Length; i++, at += 4)
                values[i] = BitConverter.ToSingle(Payload, at);
            return at;
        }

        public OmniRawData GetRawData()
        {
            return data;
        }
    }
}
