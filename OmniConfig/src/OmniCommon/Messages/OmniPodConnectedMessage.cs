using System.Collections.Generic;

namespace OmniCommon.Messages
{
    /// <summary>
    /// The pod USB thread's list of the pods' COM ports, after a change that left some attached.
    /// </summary>
    public class OmniPodConnectedMessage : OmniBaseMessage
    {
        public List<string> Ports;

        public OmniPodConnectedMessage(List<string> ports) : base(MessageType.OmniPodConnected)
        {
            Ports = ports;
        }
    }
}
