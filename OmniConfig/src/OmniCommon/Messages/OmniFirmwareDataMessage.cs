namespace OmniCommon.Messages
{
    /// <summary>
    /// One firmware sentence for a bootloader, or a bootloader's reply: 0xC0, a header byte whose
    /// bits 3 to 5 hold the number of the sentence acknowledged (0 to 7), ..., 0xC0.
    /// </summary>
    public class OmniFirmwareDataMessage : OmniBaseMessage
    {
        public BootloaderSentence Sentence;
        public byte ack;

        public OmniFirmwareDataMessage(BootloaderSentence sentence) : base(MessageType.OmniFirmwareDataMessageResponse)
        {
            Sentence = sentence;
        }

        public OmniFirmwareDataMessage(byte[] reply) : base(MessageType.OmniFirmwareDataMessageResponse)
        {
            Payload = reply;
            ack = (byte)((reply[1] >> 3) & 0x07);
        }
    }
}
