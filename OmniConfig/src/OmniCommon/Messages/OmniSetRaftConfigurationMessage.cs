/*
 * Turns a configuration reply into a set request. The base class decodes the reply, ToRequest
 * clears the response flag and turns the 0-based channel definition into a 1-based Omni selection,
 * the chosen fields are then overwritten, and Encode packs every field back into the ten-byte
 * payload.
 */
namespace OmniCommon.Messages
{
    /// <summary>
    /// Sets the radio configuration; the reply carries the configuration now in force. Built from
    /// a configuration reply and a change, it is the request that applies the change.
    /// </summary>
    public class OmniSetRaftConfigurationMessage : OmniRaftConfigurationMessage
    {
        public OmniSetRaftConfigurationMessage(OmniBaseMessage msg) : base(MessageType.OmniSetRaftConfigurationMessageResponse, msg) { }

        /// <summary>
        /// ToRequest runs before the switch, so a changed OmniSelection replaces the converted
        /// value while any other change keeps the reported channel; an UpdateType not listed leaves
        /// the reply's values.
        /// </summary>
        public OmniSetRaftConfigurationMessage(OmniBaseMessage msg, RaftUnivProtocolConfigurationChange change) : this(msg)
        {
            ToRequest();
            switch (change.UpdateType)
            {
                case RaftUnivProtocolConfigFields.OmniSelection: OmniDefinition = change.Value; break;
                case RaftUnivProtocolConfigFields.TimeSlotPeriod: TimeslotPeriod = change.Value; break;
                case RaftUnivProtocolConfigFields.TimeSlotPerChannel: TimeslotsPerChannel = change.Value; break;
                case RaftUnivProtocolConfigFields.MaxReTransmit: MaxRetransmit = change.Value; break;
                case RaftUnivProtocolConfigFields.DeviceChannelSelectionPolicy: DeviceChannelSelectionPolicy = change.DeviceChannelSelectionPolicy; break;
                case RaftUnivProtocolConfigFields.OutputPower: OutputPower = change.OutputPower; break;
                case RaftUnivProtocolConfigFields.DataRate: DataRate = change.DataRate; break;
                case RaftUnivProtocolConfigFields.SyncLife: SyncLife = change.Value; break;
            }
        }

        /// <summary>
        /// Output power and the channel definition are not taken from the change, so they keep the
        /// reply's values.
        /// </summary>
        public OmniSetRaftConfigurationMessage(OmniBaseMessage msg, RaftUnivProtocolConfigurationChangeMost change) : this(msg)
        {
            ToRequest();
            TimeslotPeriod = change.TimeSlotPeriod;
            TimeslotsPerChannel = change.TimeSlotPerChannel;
            MaxRetransmit = change.MaxReTransmit;
            DeviceChannelSelectionPolicy = change.DeviceChannelSelectionPolicy;
            DataRate = change.DataRate;
            SyncLife = change.SyncLife;
        }

        /// <summary>
        /// Keeps the reported channel by sending its Omni selection.
        /// </summary>
        void ToRequest()
        {
            IsResponse = false;
            // E.g. a reply with definition 4 sends 5, which the device stores as (5 - 1) % 13 = 4,
            // the same channel.
            OmniDefinition += 1;
        }

        public override byte[] Encode()
        {
            // Sixteen-bit fields go low byte first, the order the decoding constructor reads; e.g.
            // a TimeslotPeriod of 300 (0x012C) goes out as 0x2C, 0x01. Each value keeps only the
            // bytes written here.
            Payload = new byte[]
            {
                (byte)OmniDefinition, (byte)TimeslotPeriod, (byte)(TimeslotPeriod >> 8), (byte)TimeslotsPerChannel, (byte)MaxRetransmit,
                (byte)DeviceChannelSelectionPolicy, (byte)OutputPower, (byte)DataRate, (byte)SyncLife, (byte)(SyncLife >> 8)
            };
            return base.Encode();
        }
    }
}
