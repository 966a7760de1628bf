using System.Collections.Generic;

namespace OmniCommon.Messages
{
    /// <summary>
    /// From the pod USB thread: no pod is attached any more. Sent to a pod's serial thread it
    /// closes the port and comes back from that thread.
    /// </summary>
    public class OmniPodDisconnectedMessage : OmniBaseMessage
    {
        public List<string> Ports;

        public OmniPodDisconnectedMessage() : base(MessageType.OmniPodDisconnected) { }

        public OmniPodDisconnectedMessage(List<string> ports) : this()
        {
            Ports = ports;
        }
    }
}
