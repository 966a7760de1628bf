using System.Collections.Generic;

namespace OmniCommon
{
    /// <summary>
    /// The memory image an Intel HEX file describes: each programmed byte by its absolute address.
    /// </summary>
    public class IntelHexData
    {
        public SortedDictionary<uint, byte> Data = new SortedDictionary<uint, byte>();
    }
}
