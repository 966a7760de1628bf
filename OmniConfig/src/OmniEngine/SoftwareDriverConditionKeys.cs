namespace OmniEngine
{
    enum SoftwareDriverConditionKeys : byte
    {
        /// <summary>
        /// Single-bit flags, each a power of two, so several modifiers combine by OR into one byte,
        /// e.g. LeftCtrl|Press_LeftShift is 3.
        /// </summary>
        Press_None = 0,
        LeftCtrl = 1,
        Press_LeftShift = 2,
        LeftAlt = 4,
        LeftGUI = 8,
        RightCtrl = 16,
        RightShift = 32,
        RightAlt = 64,
        RightGUI = 128
    };
}
