/*
 * Decodes the radio's two base addresses as hex strings for GetInfo; the get and set subclasses
 * share it, and the set one encodes the strings back to bytes.
 */
namespace OmniCommon.Messages
{
    /// <summary>
    /// The radio's two base addresses. Payload: base address 0, base address 1 (4 bytes each).
    /// </summary>
    public class OmniRaftAddressMessage : OmniBaseMessage
    {
        public string BaseAddressP0;
        public string BaseAddressP1;

        protected OmniRaftAddressMessage(MessageType msgType) : base(msgType) { }

        protected OmniRaftAddressMessage(MessageType msgType, OmniBaseMessage msg) : base(msgType, msg)
        {
            // Offsets 0 and 4 need a payload of at least 8 bytes; e.g. bytes 78 56 34 12 give
            // "12345678".
            BaseAddressP0 = WireFormat.Address(Payload, 0);
            BaseAddressP1 = WireFormat.Address(Payload, 4);
        }

        public RaftUnivProtocolAddress GetInfo()
        {
            return new RaftUnivProtocolAddress() { BaseAddress0 = BaseAddressP0, BaseAddress1 = BaseAddressP1 };
        }
    }
}
