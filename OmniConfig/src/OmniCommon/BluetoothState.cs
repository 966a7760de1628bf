namespace OmniCommon.Messages
{
    /// <summary>
    /// Bluetooth state byte, the same values in the set request and in the status reply: the state
    /// set for a Bluetooth game mode is the one the device reports once connected.
    /// </summary>
    public enum BluetoothState : byte
    {
        BluetoothDisconnected = 0,
        KeyboardConnected = 1,
        MultiTouchConnected = 2,
        ShutDown = 3,
    }
}
