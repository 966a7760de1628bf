namespace OmniCommon
{
    /// <summary>
    /// START asks for the Bluetooth status, SET changes it.
    /// </summary>
    public enum BluetoothGetOrSet : byte
    {
        START = 0,
        SET = 1,
    }
}
