/*
 * Holds one decoded raw sensor report. OmniRawDataMessage sets Count from the header's high nibble
 * and fills one PodSelection and one PodValues per pod, so Pods and PodData run in parallel with
 * Count entries each. A value array is meaningful only when its selection flag is set.
 */
using System.Collections.Generic;

namespace OmniCommon.Messages
{
    /// <summary>
    /// One raw sensor report: for each of Count pods, what was streamed (Pods) and the values
    /// (PodData).
    /// </summary>
    public class OmniRawData
    {
        public class PodSelection
        {
            public bool Gyroscope;
            public bool Accelerometer;
            public bool Quaternions;
            public bool FrameNumber;
        }

        public class PodValues
        {
            public int FrameNumber;
            /// <summary>
            /// The lengths matter because the decoder reads as many floats as each array holds: 4
            /// for a quaternion, 3 each for accelerometer and gyro.
            /// </summary>
            public float[] Quaternions = new float[4];
            public float[] Accelerometer = new float[3];
            public float[] Gyroscope = new float[3];
        }

        public bool EnableTimestamp;
        public uint Timestamp;
        public int Count;
        /// <summary>
        /// Empty until decoded, so a fresh instance has Count 0 and ToString and DeepCopy do no
        /// per-pod work.
        /// </summary>
        public PodSelection[] Pods = new PodSelection[0];
        public PodValues[] PodData = new PodValues[0];

        public OmniRawData DeepCopy()
        {
            // MemberwiseClone alone would leave the copy sharing the pod arrays and the float
            // arrays inside them, so both levels are rebuilt; Pods and PodData must hold at least
            // Count entries.
            OmniRawData copy = (OmniRawData)MemberwiseClone();
            copy.Pods = new PodSelection[Count];
            copy.PodData = new PodValues[Count];
            for (int i = 0; i < Count; i++)
            {
                copy.Pods[i] = new PodSelection() { Gyroscope = Pods[i].Gyroscope, Accelerometer = Pods[i].Accelerometer, Quaternions = Pods[i].Quaternions, FrameNumber = Pods[i].FrameNumber };
                copy.PodData[i] = new PodValues()
                {
                    FrameNumber = PodData[i].FrameNumber,
                    Quaternions = (float[])PodData[i].Quaternions.Clone(),
                    Accelerometer = (float[])PodData[i].Accelerometer.Clone(),
                    Gyroscope = (float[])PodData[i].Gyroscope.Clone()
                };
            }
            return copy;
        }

        /// <summary>
        /// The streamed values, e.g. "Pod1 Frame: 12; Pod1 Accel: 0,0,1".
        /// </summary>
        public override string ToString()
        {
            List<string> fields = new List<string>();
            if (EnableTimestamp) fields.Add("Timestamp: " + Timestamp);
            for (int i = 0; i < Count; i++)
            {
                // Pods are numbered from 1 in the text, so index 0 prints as Pod1.
                string pod = "Pod" + (i + 1);
                if (Pods[i].FrameNumber) fields.Add(pod + " Frame: " + PodData[i].FrameNumber);
                if (Pods[i].Quaternions) fields.Add(pod + " Quat: " + string.Join(",", PodData[i].Quaternions));
                if (Pods[i].Accelerometer) fields.Add(pod + " Accel: " + string.Join(",", PodData[i].Accelerometer));
                if (Pods[i].Gyroscope) fields.Add(pod + " Gyro: " + string.Join(",", PodData[i].Gyroscope));
            }
            return string.Join("; ", fields);
        }
    }
}
