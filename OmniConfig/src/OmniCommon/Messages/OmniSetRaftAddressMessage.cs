namespace OmniCommon.Messages
{
    /// <summary>
    /// Sets the radio's base addresses; the reply carries the addresses now set.
    /// </summary>
    public class OmniSetRaftAddressMessage : OmniRaftAddressMessage
    {
        public OmniSetRaftAddressMessage() : base(MessageType.OmniPodSetsRaftAddress) { }

        public OmniSetRaftAddressMessage(OmniBaseMessage msg) : base(MessageType.OmniPodSetsRaftAddress, msg) { }

        public override byte[] Encode()
        {
            Payload = new byte[8];
            WireFormat.Address(BaseAddressP0).CopyTo(Payload, 0);
            WireFormat.Address(BaseAddressP1).CopyTo(Payload, 4);
            return base.Encode();
        }
    }
}
