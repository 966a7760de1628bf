/*
 * Pod link state: disconnected, wireless or wired, single or multiple pods, or error.
 */
namespace OmniConfig
{
    enum PodStatus : byte
    {
        Disconnected,
        Wireless_SinglePod,
        Wireless_MultiplePods,
        Wired_SinglePod,
        Wired_MultiplePods,
        Error
    }
}
