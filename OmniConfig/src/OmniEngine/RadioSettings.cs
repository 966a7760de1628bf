/*
 * Holds twelve radio parameters as plain strings, six with an Omni_ prefix and six with a Pod_
 * prefix, and supports copying and comparison. The copy constructor backs DeepCopy and copies each
 * string with String.Copy. Equals compares all twelve strings by value. MyCompare adds null
 * handling around Equals so two possibly-null settings objects can be compared.
 */
namespace OmniEngine
{
    using System;

    public class RadioSettings
    {
        //---------------------------------------------------------------
        public string Omni_TimeSlotPeriod;
        public string Omni_TimeSlotPerChannel;
        public string Omni_MaxReTransmit;
        public string Omni_DeviceChannelSelectionPolicy;
        public string Omni_DataRate;
        public string Omni_SyncLife;

        //---------------------------------------------------------------
        public string Pod_TimeSlotPeriod;
        public string Pod_TimeSlotPerChannel;
        public string Pod_MaxReTransmit;
        public string Pod_DeviceChannelSelectionPolicy;
        public string Pod_DataRate;
        public string Pod_SyncLife;

        //---------------------------------------------------------------
        public RadioSettings() { }

        /// <summary>
        /// Every field goes through String.Copy, which throws ArgumentNullException on null, so all
        /// twelve fields of old_data must be set. This differs from the update-info copy
        /// constructors, which assign their scalar strings directly and so accept null.
        /// </summary>
        public RadioSettings(RadioSettings old_data)
        {
            Omni_TimeSlotPeriod = String.Copy(old_data.Omni_TimeSlotPeriod);
            Omni_TimeSlotPerChannel = String.Copy(old_data.Omni_TimeSlotPerChannel);
            Omni_MaxReTransmit = String.Copy(old_data.Omni_MaxReTransmit);
            Omni_DeviceChannelSelectionPolicy = String.Copy(old_data.Omni_DeviceChannelSelectionPolicy);
            Omni_DataRate = String.Copy(old_data.Omni_DataRate);
            Omni_SyncLife = String.Copy(old_data.Omni_SyncLife);

            Pod_TimeSlotPeriod = String.Copy(old_data.Pod_TimeSlotPeriod);
            Pod_TimeSlotPerChannel = String.Copy(old_data.Pod_TimeSlotPerChannel);
            Pod_MaxReTransmit = String.Copy(old_data.Pod_MaxReTransmit);
            Pod_DeviceChannelSelectionPolicy = String.Copy(old_data.Pod_DeviceChannelSelectionPolicy);
            Pod_DataRate = String.Copy(old_data.Pod_DataRate);
            Pod_SyncLife = String.Copy(old_data.Pod_SyncLife);
        }

        /// <summary>
        /// DeepCopy inherits the copy constructor's rule that no field may be null.
        /// </summary>
        public RadioSettings DeepCopy()
        {
            return new RadioSettings(this);
        }

        /// <summary>
        /// Compares the twelve strings by value in declaration order and stops at the first
        /// mismatch. Null equals null, and case and whitespace count. A null obj fails the is test,
        /// so the cast below always succeeds.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is RadioSettings))
                return false;

            if (obj == null)
                return false;

            RadioSettings other = (RadioSettings)obj;

            if (Omni_TimeSlotPeriod != other.Omni_TimeSlotPeriod)
                return false;

            if (Omni_TimeSlotPerChannel != other.Omni_TimeSlotPerChannel)
                return false;

            if (Omni_MaxReTransmit != other.Omni_MaxReTransmit)
                return false;

            if (Omni_DeviceChannelSelectionPolicy != other.Omni_DeviceChannelSelectionPolicy)
                return false;

            if (Omni_DataRate != other.Omni_DataRate)
                return false;

            if (Omni_SyncLife != other.Omni_SyncLife)
                return false;

            if (Pod_TimeSlotPeriod != other.Pod_TimeSlotPeriod)
                return false;

            if (Pod_TimeSlotPerChannel != other.Pod_TimeSlotPerChannel)
                return false;

            if (Pod_MaxReTransmit != other.Pod_MaxReTransmit)
                return false;

            if (Pod_DeviceChannelSelectionPolicy != other.Pod_DeviceChannelSelectionPolicy)
                return false;

            if (Pod_DataRate != other.Pod_DataRate)
                return false;

            if (Pod_SyncLife != other.Pod_SyncLife)
                return false;

            return true;
        }

        /// <summary>
        /// Both null gives true, exactly one null gives false, and otherwise Equals decides. For
        /// example, MyCompare(null, new RadioSettings()) is false.
        /// </summary>
        internal static Boolean MyCompare(RadioSettings rs1, RadioSettings rs2)
        {
            if ((rs1 != null) || (rs2 != null))
            {
                // One but not both are null
                if ((rs1 == null) || (rs2 == null))
                    return false;

                return rs1.Equals(rs2);
            }

            // Reached only when both arguments are null.
            return true;
        }
    }
}
