namespace OmniCommon
{
    /// <summary>
    /// Game modes. The first five are the ones the windows offer; the three motion modes make the
    /// software driver send no HID output. Games post these names to the local HTTP interface.
    /// </summary>
    public enum OmniModeList
    {
        None,
        Gamepad,
        Keyboard,
        Bluetooth,
        BluetoothDecoupled,
        AbsoluteMotionMode,
        RelativeMotionMode,
        StaticMode,
        Wireless,
    }
}
