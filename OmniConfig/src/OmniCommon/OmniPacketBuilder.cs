using OmniCommon.Messages;

namespace OmniCommon
{
    /// <summary>
    /// Builds and reads the frames the serial threads exchange with the Omni and its pods:
    /// SOP, length (of the whole frame), command, id, pipe/status, payload, a CRC-16 of every byte
    /// before it (low byte first), EOP. An empty payload gives the shortest frame, 8 bytes.
    /// </summary>
    public static class OmniPacketBuilder
    {
        const int HeaderLength = 5;
        const int FrameOverhead = 8;

        /// <summary>
        /// Counts the frames built; each frame carries the count as its id.
        /// </summary>
        static byte frameId = 0;

        public static byte[] buildPacket(byte command, byte[] payload, byte pipeStatus)
        {
            byte[] frame = new byte[FrameOverhead + payload.Length];
            frame[0] = consts.SOP;
            frame[1] = (byte)frame.Length;
            frame[2] = command;
            frame[3] = ++frameId;
            frame[4] = pipeStatus;
            payload.CopyTo(frame, HeaderLength);

            ushort crc = Crc16(frame, frame.Length - 3);
            frame[frame.Length - 3] = (byte)crc;
            frame[frame.Length - 2] = (byte)(crc >> 8);
            frame[frame.Length - 1] = consts.EOP;
            return frame;
        }

        /// <summary>
        /// Reads the first length bytes of buffer as one frame. A frame with a wrong start, length,
        /// check or end gives null. Board info comes back as an OmniBoardInfoMessage, every other
        /// command as an OmniResponseMessage whose MsgType is the command byte.
        /// </summary>
        public static OmniBaseMessage decodePacket(byte[] buffer, int length)
        {
            if (length < FrameOverhead || buffer[0] != consts.SOP || buffer[1] != length || buffer[length - 1] != consts.EOP)
                return null;
            if (Crc16(buffer, length - 3) != (ushort)(buffer[length - 3] | (buffer[length - 2] << 8)))
                return null;

            byte[] payload = new byte[length - FrameOverhead];
            System.Array.Copy(buffer, HeaderLength, payload, 0, payload.Length);

            OmniResponseMessage msg = new OmniResponseMessage((MessageType)buffer[2])
            {
                SerialCmd = buffer[2],
                Pipe = buffer[4] & OmniBaseMessage.PipeMask,
                IsResponse = (buffer[4] & OmniBaseMessage.ResponseFlag) != 0,
                Payload = payload
            };
            if (msg.MsgType == MessageType.OmniBoardInfoMessageResponse)
                return new OmniBoardInfoMessage(msg);
            return msg;
        }

        /// <summary>
        /// CRC-16/CCITT-FALSE (polynomial 0x1021, start 0xFFFF) of the first count bytes.
        /// </summary>
        static ushort Crc16(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }
    }
}
