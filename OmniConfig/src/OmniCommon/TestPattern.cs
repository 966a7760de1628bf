namespace OmniCommon
{
    /// <summary>
    /// FCC test bit pattern sent on a modulated carrier.
    /// </summary>
    public enum TestPattern : byte
    {
        PRBS9 = 0,
        Pattern_11110000 = 1,
        Pattern_10101010 = 2,
    }
}
