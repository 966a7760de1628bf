namespace OmniCommon
{
    /// <summary>
    /// The Omni's two radios. The engine addresses RadioNumber_1 on pipe 8 (the USB radio) and
    /// RadioNumber_2 on pipe 0 (the hub's own radio, which the upgrade and settings chains use).
    /// </summary>
    public enum RadioNumber : byte
    {
        RadioSingle = 0,
        RadioNumber_1 = 1,
        RadioNumber_2 = 2,
    }
}
