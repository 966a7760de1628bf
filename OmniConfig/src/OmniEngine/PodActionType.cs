/*
 * Actions on a pod, from connecting or disconnecting to config changes.
 */
namespace OmniEngine
{
    enum PodActionType : int
    {
        Conn_Disconn,
        CheckBattery,
        UpdateRadio,
        PodAssign,
        ChangeRaftUnivConfiguration,
        ChangeMostRaftUnivConfiguration
    };
}
