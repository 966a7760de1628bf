namespace OmniCommon.Messages
{
    /// <summary>
    /// Closes a serial thread's port before the thread is removed.
    /// </summary>
    public class OmniMessageStopThread : OmniBaseMessage
    {
        public OmniMessageStopThread() : base(MessageType.StopSerial) { }
    }
}
