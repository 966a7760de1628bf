/*
 * Connection and processing states of the Omni, from Disconnected as 0 to Error as 10.
 */
namespace OmniEngine
{
    enum OmniState : int
    {
        Disconnected,
        Initializing,
        Connected,
        WaitingForReply,
        BatteryProcessing,
        ChangeRaftUnivConfig,
        ChangeMostRaftUnivConfig,
        InitializeWireless,
        BootLoader,
        TivaDFU,
        Error
    };
}
