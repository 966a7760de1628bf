using System;

namespace OmniCommon.Messages
{
    /// <summary>
    /// First challenge: payload the host's random key (4). Reply payload: the device's hash of
    /// it, then the device's random key (4, last).
    /// </summary>
    public class OmniEnableChallenge1 : OmniBaseMessage
    {
        public byte[] Key1Hashed;
        public uint Key2Random;

        public OmniEnableChallenge1(uint keyRandom) : base(MessageType.Msg_Board_EnableChallenge1)
        {
            Payload = BitConverter.GetBytes(keyRandom);
        }

        public OmniEnableChallenge1(OmniBaseMessage msg) : base(MessageType.Msg_Board_EnableChallenge1, msg)
        {
            Key1Hashed = new byte[Payload.Length - 4];
            Array.Copy(Payload, Key1Hashed, Key1Hashed.Length);
            Key2Random = BitConverter.ToUInt32(Payload, Key1Hashed.Length);
        }
    }
}
