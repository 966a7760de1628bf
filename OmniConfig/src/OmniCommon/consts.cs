namespace OmniCommon
{
    /// <summary>
    /// The bytes that open and close every frame to and from the Omni and its pods.
    /// </summary>
    public static class consts
    {
        public const byte SOP = 0xEF;
        public const byte EOP = 0xBE;
    }
}
