namespace OmniCommon
{
    /// <summary>
    /// The firmware's gamepad mode byte (get/change gamepad mode): 0 is forward-only.
    /// </summary>
    public enum OmniMode : byte
    {
        OmniMode_Gamepad_Forward_Only = 0,
        OmniGamepad = 1,
    }
}
