namespace OmniCommon
{
    /// <summary>
    /// A pod's battery reading.
    /// </summary>
    public class BatteryInfo
    {
        public bool BatteryLifeKnown;
        public double BatteryLife;
        public bool BatteryCharging;
    }
}
