namespace OmniCommon
{
    /// <summary>
    /// FCC test carrier: a plain carrier or one modulated with the test pattern.
    /// </summary>
    public enum ModulationType : byte
    {
        Unmodulated = 0,
        Modulated = 1,
    }
}
