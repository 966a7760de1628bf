namespace OmniCommon.Messages
{
    /// <summary>
    /// Reads (START) or sets (SET) the Bluetooth state. Payload: get-or-set (1), state (1). Reply
    /// payload: the state (1).
    /// </summary>
    public class OmniBluetoothMessage : OmniBaseMessage
    {
        public BluetoothState State;

        public OmniBluetoothMessage(BluetoothGetOrSet getOrSet, BluetoothState state) : base(MessageType.OmniBluetoothMessageResponse)
        {
            State = state;
            Payload = new byte[] { (byte)getOrSet, (byte)state };
        }

        public OmniBluetoothMessage(OmniBaseMessage msg) : base(MessageType.OmniBluetoothMessageResponse, msg)
        {
            State = (BluetoothState)Payload[0];
        }
    }
}
