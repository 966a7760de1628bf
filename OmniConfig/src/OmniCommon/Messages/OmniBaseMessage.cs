namespace OmniCommon.Messages
{
    /// <summary>
    /// A message between the engine, its threads and the devices. A device message travels in a
    /// frame whose command byte is SerialCmd, whose pipe/status byte holds Pipe and IsResponse,
    /// and whose data is Payload. Thread and ComPort name where a received message came from.
    /// </summary>
    public class OmniBaseMessage
    {
        internal const int PipeMask = 0x7F;
        internal const int ResponseFlag = 0x80;

        public MessageType MsgType { get; protected set; }
        public byte SerialCmd;
        public int Pipe;
        public bool IsResponse;
        public byte[] Payload = new byte[0];
        public string Thread;
        public string ComPort;

        public OmniBaseMessage(MessageType msgType)
        {
            MsgType = msgType;
            SerialCmd = (byte)msgType;
        }

        /// <summary>
        /// Reads a received message as this type: the pipe, flag, payload and origin are kept.
        /// </summary>
        public OmniBaseMessage(MessageType msgType, OmniBaseMessage msg) : this(msgType)
        {
            Pipe = msg.Pipe;
            IsResponse = msg.IsResponse;
            Payload = msg.Payload;
            Thread = msg.Thread;
            ComPort = msg.ComPort;
        }

        /// <summary>
        /// Pipe in the low 7 bits; the high bit marks a reply.
        /// </summary>
        public byte PipeStatusByte
        {
            get { return (byte)((Pipe & PipeMask) | (IsResponse ? ResponseFlag : 0)); }
        }

        public virtual byte[] Encode()
        {
            return OmniPacketBuilder.buildPacket(SerialCmd, Payload, PipeStatusByte);
        }
    }
}
