/*
 * States of a pod, from Disconnected as 0 to bootloader start, data and end as 7 to 9.
 */
namespace OmniEngine
{
    enum PodState : int
    {
        Disconnected,
        Initializing,
        PodAssignment,
        Connected,
        BatteryProcessing,
        ChangeRaftUnivConfig,
        ChangeMostRaftUnivConfig,
        BootLoaderStart,
        BootLoaderData,
        BootLoaderEnd,
    };
}
