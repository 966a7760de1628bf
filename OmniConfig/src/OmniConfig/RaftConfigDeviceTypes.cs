/*
 * Device type for raft config: the Omni as zero, or pods.
 */
namespace OmniConfig
{
    enum RaftConfigDeviceTypes : int
    {
        Omni,
        Pods
    };
}
