namespace OmniCommon
{
    /// <summary>
    /// One firmware data message for a radio bootloader: a run of bytes and the address of the
    /// first one.
    /// </summary>
    public class BootloaderSentence
    {
        public uint Address;
        public byte[] Data;
    }
}
