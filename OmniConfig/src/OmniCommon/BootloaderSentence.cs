using System.Collections.Generic;

namespace OmniCommon
{
    /// <summary>
    /// One packet for a radio bootloader, converted to the bytes the serial threads write as they
    /// stand: 0xC0, the escaped packet, 0xC0 (see BootloaderUpdater).
    /// </summary>
    public class BootloaderSentence
    {
        public List<byte> data_converted = new List<byte>();
    }
}
