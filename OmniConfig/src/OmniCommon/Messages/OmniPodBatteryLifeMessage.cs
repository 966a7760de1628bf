namespace OmniCommon.Messages
{
    /// <summary>
    /// Asks a pod (by its pipe or port) for its battery. Reply payload: battery level in percent
    /// (1), charging (1, 0 or 1). The level is kept as a fraction, 0 to 1, as the windows read it.
    /// </summary>
    public class OmniPodBatteryLifeMessage : OmniBaseMessage
    {
        public double BatteryLife;
        public bool IsCharging;

        public OmniPodBatteryLifeMessage() : base(MessageType.OmniPodBatteryLifeMessageResponse) { }

        public OmniPodBatteryLifeMessage(OmniBaseMessage msg) : base(MessageType.OmniPodBatteryLifeMessageResponse, msg)
        {
            BatteryLife = Payload[0] / 100.0;
            IsCharging = Payload[1] != 0;
        }

        /// <summary>
        /// The pod's pipe.
        /// </summary>
        public int Pod
        {
            get { return Pipe; }
        }

        public BatteryInfo GetInfo()
        {
            return new BatteryInfo() { BatteryLifeKnown = true, BatteryLife = BatteryLife, BatteryCharging = IsCharging };
        }
    }
}
